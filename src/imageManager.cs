using System;
using System.Windows.Forms;
using System.IO;



namespace CaseManagementApplication
{
    class ImageManager
    {
        //This function creates the images folder if it doesn't exist yet.
        public bool generateFolder() {
            // The path is relative to the executable folder. The trailing separator lets callers
            // append a file name directly.
            string imageFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Images\");
            if (!Directory.Exists(imageFolder))
            {
                Directory.CreateDirectory(imageFolder);
                // Returns true only when the folder did not exist and was created now.
                return true;
            }
            else
            {
                return false;
            }
        }


        //This function takes a string associated with image file path, the file paths
        //existance status is updated and the string containing the file path is updated
        //if the image already exists in the images folder or if the image is successfully
        //transfered to the directory into a copy. The string filePath will store the images
        //current path. The value of suc will help identify information required by the
        //programmer.
        public void processImage(ref String filePath, ref int suc)
        {
            string imageFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Images\"); //Initialize string to path of images folder

            OpenFileDialog imageBrowser = new OpenFileDialog();
            imageBrowser.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            if (imageBrowser.ShowDialog() == DialogResult.OK)
            {
                string imageExt = Path.GetExtension(imageBrowser.FileName);
                // A new GUID name keeps copies from colliding and preserves the original
                // extension.
                Guid imageName = Guid.NewGuid();
                String imageNameExt = imageName.ToString() + imageExt;
                String newPath = imageFolder + imageNameExt;
                // suc is 1 when copied, 2 when the target already exists, and 3 when the dialog is
                // cancelled. filePath changes only for 1.
                if (!File.Exists(newPath))
                {
                    //Copy photo over to images
                    File.Copy(imageBrowser.FileName, newPath);
                    filePath = newPath;

                    suc = 1;
                    
                }
                else
                {
                   
                    suc = 2;
                }
            }
            else
            {
               
                suc = 3;
            }
        }

        //This function takes a string associated with an image file path, the file paths
        //existance status is updated and the image if exists is deleted.
        public void removeImage(string filePath, ref bool suc)
        {
            // suc is false when nothing existed at filePath to delete.
            if (File.Exists(filePath)) {
                File.Delete(filePath);
                suc = true;
            } else {
                suc = false;
            }
        }
    }
}
