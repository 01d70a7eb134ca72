using System.IO;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using Xunit;

namespace CaseManagementApplication.Tests
{
    public class ExportTests
    {
        private DBManager db = new DBManager();

        [Fact]
        public void exportReportWritesTheChosenCase()
        {
            db.deleteTestDB();
            File.Delete("Report.docx");
            string image = Helpers.MakeBitmap("note.bmp");
            using (Dialogs dialogs = new Dialogs())
            using (Form2 form = new Form2())
            {
                db.checkDBExists();
                db.insertTestValues();
                db.insertIntoDatabse("INSERT INTO management (Case_Notes, Case_Image, Entry_Date_Time, Case_Id, User_Id) " +
                    "VALUES('Imaged the drive','" + image + "','2018-09-04 10:00',1,'sampleuser')");
                db.insertIntoDatabse("INSERT INTO management (Case_Notes, Case_Image, Entry_Date_Time, Case_Id, User_Id) " +
                    "VALUES('Sealed the bag','','2018-09-05 11:00',1,'sampleuser')");
                form.Show();
                form.caseComboBox.SelectedItem = "1";
                form.exportButton.PerformClick();
                Assert.Contains("File created successfully", dialogs.Messages);
            }
            using (WordprocessingDocument report = WordprocessingDocument.Open("Report.docx", false))
            {
                string text = report.MainDocumentPart.Document.Body.InnerText;
                foreach (string expected in new[] { "Case Description: Description1", "Case Created Date: 2018-05-29",
                    "Case Deadline Date: 2019-05-29", "Serial Number: Serial Number1", "Serial Number: Serial Number2",
                    "Serial Number: Serial Number3", "Retrieved By: name1", "Retrieved By: name2", "Retrieved By: name3",
                    "Notes: Imaged the drive", "Notes: Sealed the bag", "Entry Date: 2018-09-05 11:00" })
                {
                    Assert.Contains(expected, text);
                }
                Assert.DoesNotContain("Case Description: Description2", text);
                Assert.Single(Regex.Matches(text, "No Image Attached"));
                Assert.Single(report.MainDocumentPart.ImageParts);
            }
        }
    }
}
