using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace CaseManagementApplication
{
    public partial class Form2 : Form
    {
        //the case chosen in the cases list, read by Export
        public static string caseNum;

        private DBManager db = new DBManager();
        private ImageManager im = new ImageManager();

        //path of the attached image not yet saved in a note
        private string imagePath = "";

        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            statusLabel.Text = db.checkDBExists();
            im.generateFolder();
            fillCases();
        }

        //fills the cases list again, so no case is chosen
        private void fillCases()
        {
            db.fillComboBox("SELECT Case_Id FROM cases", caseComboBox);
            caseNum = null;
            showNotes();
        }

        //shows the notes of the chosen case
        private void showNotes()
        {
            db.populateDataView("SELECT * FROM management WHERE Case_Id = '" + caseNum + "';", notesGridView);
        }

        private void caseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            caseNum = Convert.ToString(caseComboBox.SelectedItem);
            showNotes();
        }

        private void attachImageButton_Click(object sender, EventArgs e)
        {
            int suc = 0;
            im.processImage(ref imagePath, ref suc);
            imagePathLabel.Text = imagePath;
        }

        private void removeImageButton_Click(object sender, EventArgs e)
        {
            bool suc = false;
            im.removeImage(imagePath, ref suc);
            imagePath = "";
            imagePathLabel.Text = imagePath;
        }

        private void addNoteButton_Click(object sender, EventArgs e)
        {
            //a note is kept until a case is chosen for it
            if (string.IsNullOrEmpty(caseNum))
            {
                MessageBox.Show("Choose a case first");
                return;
            }

            //the note is written by the case's own user, as there is no login window
            db.insertIntoDatabse("INSERT INTO management (" +
                "Case_Notes," +
                "Case_Image," +
                "Entry_Date_Time," +
                "Case_Id," +
                "User_Id) " +
                "SELECT " +
                "@note," +
                "@image," +
                "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "'," +
                "Case_Id," +
                "User_Id " +
                "FROM cases WHERE Case_Id = '" + caseNum + "'",
                new SQLiteParameter("@note", noteTextBox.Text),
                new SQLiteParameter("@image", imagePath));
            noteTextBox.Text = "";
            imagePath = "";
            imagePathLabel.Text = imagePath;
            showNotes();
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            new Export().CreateDocument();
        }

        private void testValuesButton_Click(object sender, EventArgs e)
        {
            db.insertTestValues();
            fillCases();
        }

        private void deleteDBButton_Click(object sender, EventArgs e)
        {
            statusLabel.Text = db.deleteTestDB();

            //lays the empty tables again so the window stays usable
            db.checkDBExists();
            fillCases();
        }
    }
}
