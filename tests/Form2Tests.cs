using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace CaseManagementApplication.Tests
{
    public class Form2Tests
    {
        private DBManager db = new DBManager();

        public Form2Tests()
        {
            db.deleteTestDB();
        }

        //the sample data, then the window started as Program starts it
        private void start(Form2 form)
        {
            db.checkDBExists();
            db.insertTestValues();
            form.Show();
        }

        private static DataRow[] notes(Form2 form)
        {
            return ((DataTable)form.notesGridView.DataSource).Rows.Cast<DataRow>().ToArray();
        }

        private static int filesBesideProgram()
        {
            return Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*", SearchOption.AllDirectories).Length;
        }

        [Fact]
        public void startFillsTheCasesAndChoosingOneShowsItsNotes()
        {
            using (Dialogs dialogs = new Dialogs())
            using (Form2 form = new Form2())
            {
                start(form);
                db.insertIntoDatabse("INSERT INTO management (Case_Notes, Case_Image, Entry_Date_Time, Case_Id, User_Id) " +
                    "VALUES('Case two note','','2018-09-04 10:00',2,'sampleuser')");
                Assert.Equal("Connection Established", form.statusLabel.Text);
                Assert.Equal(new object[] { "1", "2", "3" }, form.caseComboBox.Items.Cast<object>());
                form.caseComboBox.SelectedItem = "2";
                Assert.Equal("2", Form2.caseNum);
                Assert.Equal(new[] { "Case two note" }, notes(form).Select(row => row["Case_Notes"].ToString()));
                form.caseComboBox.SelectedItem = "1";
                Assert.Empty(notes(form));
            }
        }

        [Fact]
        public void addNoteStoresANoteOfTheChosenCase()
        {
            using (Dialogs dialogs = new Dialogs())
            using (Form2 form = new Form2())
            {
                start(form);

                //without a chosen case the note is kept and nothing is stored
                form.noteTextBox.Text = "Interviewed the suspect's partner";
                form.addNoteButton.PerformClick();
                Assert.Equal("Choose a case first", dialogs.Messages.Last());
                Assert.Equal("Interviewed the suspect's partner", form.noteTextBox.Text);
                Assert.Empty(Helpers.Column("SELECT Case_Notes FROM management"));

                form.caseComboBox.SelectedItem = "3";
                form.addNoteButton.PerformClick();
                DataRow note = Assert.Single(notes(form));
                Assert.Equal("Interviewed the suspect's partner", note["Case_Notes"].ToString());
                Assert.Equal("", note["Case_Image"].ToString());
                Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d$", note["Entry_Date_Time"].ToString());
                Assert.Equal("3", note["Case_Id"].ToString());
                Assert.Equal("sampleuser", note["User_Id"].ToString());
                Assert.Equal("", form.noteTextBox.Text);
            }
        }

        [Fact]
        public void attachImageCopiesThePickedFileAndAddNoteStoresItsPath()
        {
            using (Dialogs dialogs = new Dialogs())
            using (Form2 form = new Form2())
            {
                start(form);
                form.caseComboBox.SelectedItem = "1";

                //cancelling the dialog attaches nothing
                int files = filesBesideProgram();
                form.attachImageButton.PerformClick();
                Assert.Equal("", form.imagePathLabel.Text);
                Assert.Equal(files, filesBesideProgram());

                dialogs.FileName = Helpers.MakeBitmap("picked.bmp");
                form.attachImageButton.PerformClick();
                string copy = form.imagePathLabel.Text;
                Assert.NotEqual(dialogs.FileName, copy);
                Assert.Equal(File.ReadAllBytes(dialogs.FileName), File.ReadAllBytes(copy));
                form.noteTextBox.Text = "Photographed the scene";
                form.addNoteButton.PerformClick();
                Assert.Equal(copy, Assert.Single(notes(form))["Case_Image"].ToString());
                Assert.Equal("", form.imagePathLabel.Text);
            }
        }

        [Fact]
        public void removeImageDeletesTheAttachedCopy()
        {
            using (Dialogs dialogs = new Dialogs())
            using (Form2 form = new Form2())
            {
                start(form);
                dialogs.FileName = Helpers.MakeBitmap("picked.bmp");
                form.attachImageButton.PerformClick();
                string copy = form.imagePathLabel.Text;
                Assert.True(File.Exists(copy));
                form.removeImageButton.PerformClick();
                Assert.False(File.Exists(copy));
                Assert.Equal("", form.imagePathLabel.Text);
            }
        }

        [Fact]
        public void insertTestValuesFillsTheCasesList()
        {
            using (Dialogs dialogs = new Dialogs())
            using (Form2 form = new Form2())
            {
                form.Show();
                Assert.Equal("All is good", form.statusLabel.Text);
                Assert.Empty(form.caseComboBox.Items);
                form.testValuesButton.PerformClick();
                Assert.Equal(new[] { "10 items added" }, dialogs.Messages);
                Assert.Equal(new object[] { "1", "2", "3" }, form.caseComboBox.Items.Cast<object>());
            }
        }

        [Fact]
        public void deleteDatabaseLeavesEmptyTablesAndAnEmptyList()
        {
            using (Dialogs dialogs = new Dialogs())
            using (Form2 form = new Form2())
            {
                start(form);
                form.caseComboBox.SelectedItem = "1";
                form.deleteDBButton.PerformClick();
                Assert.Equal("Deleted", form.statusLabel.Text);
                Assert.Empty(form.caseComboBox.Items);
                Assert.Empty(notes(form));
                Assert.Null(Form2.caseNum);
                Assert.Equal(5, Helpers.Column("SELECT name FROM sqlite_master WHERE type = 'table'").Count);
                Assert.Empty(Helpers.Column("SELECT Case_Id FROM cases"));
            }
        }
    }
}
