using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CaseManagementApplication.Tests
{
    //Answers the modal boxes that a job opens, from a WinForms Timer: each MessageBox
    //is closed and its text kept; the open file dialog gets FileName typed in and
    //Open pressed, or Cancel pressed when FileName is null
    class Dialogs : IDisposable
    {
        public List<string> Messages = new List<string>();
        public string FileName;
        private Timer timer = new Timer { Interval = 100 };
        private DateTime dialogSeen = DateTime.MaxValue;

        public Dialogs()
        {
            timer.Tick += answer;
            timer.Start();
        }

        private void answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.Close();
                }
                else if (form.Text == "Open")
                {
                    //Mono's dialog hangs when it is pressed before it has loaded
                    dialogSeen = dialogSeen == DateTime.MaxValue ? DateTime.Now : dialogSeen;
                    if (DateTime.Now - dialogSeen < TimeSpan.FromSeconds(2))
                    {
                        continue;
                    }
                    dialogSeen = DateTime.MaxValue;
                    List<Control> controls = all(form).ToList();
                    if (FileName != null)
                    {
                        controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
                    }
                    controls.OfType<Button>().First(b => b.Text == (FileName != null ? "Open" : "Cancel")).PerformClick();
                }
            }
        }

        private static IEnumerable<Control> all(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in all(control))
                {
                    yield return child;
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    static class Helpers
    {
        //the first column of a query's rows, through the program's own DBManager
        public static List<string> Column(string query)
        {
            DataTable table = new DataTable();
            new DBManager().retrieveFromDatabase(query, table);
            return table.Rows.Cast<DataRow>().Select(row => row[0].ToString()).ToList();
        }

        //a small bitmap for a note's image
        public static string MakeBitmap(string name)
        {
            string path = Path.GetFullPath(name);
            using (Bitmap bitmap = new Bitmap(8, 8))
            {
                bitmap.Save(path, ImageFormat.Bmp);
            }
            return path;
        }
    }
}
