/*
 * Builds a Word report for one case and then opens it. CreateDocument uses the case number
 * captured from Form2 to query the cases, evidence_log and management tables, and queries
 * chain_of_custody once for each evidence row. It appends each row's columns as labelled text
 * lines to paragraphs of a single Spire.Doc section, and a case note can embed an image loaded
 * from its stored path. The document is saved as Report.docx, a confirmation is shown and the file
 * is opened. Any exception along the way ends the export and shows its message instead.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Spire.Doc;
using Spire.Doc.Documents;
using Spire.Doc.Fields;
using System.Windows.Forms;
using System.Drawing;

namespace CaseManagementApplication
{
    class Export
    {
        //Create an instance of this database
        private DBManager db = new DBManager();

        /// <summary>
        /// This is read once, when an Export is constructed, so a later change to Form2.caseNum is
        /// seen only by a new instance. It must hold integer text, because each query parses it
        /// with int.Parse.
        /// </summary>
        private string caseNum = Form2.caseNum;

        public void CreateDocument()
        {
            // Parsing, querying, image loading and saving all sit inside this try, so the first
            // failure skips every later step and no file is written.
            try
            {
                //Initializing objects from the Doc library
                Spire.Doc.Document document = new Spire.Doc.Document();
                Spire.Doc.Section section = document.AddSection();
                Paragraph paragraph;
                section.AddParagraph().AppendText("CASE:\n");
                // This paragraph is created before the loop, so every matching case row is
                // appended to it; if no row matches, it stays empty under the heading.
                Paragraph paragraphHead = section.AddParagraph();

                //Output case data to word document

                //Datatable and query to select and retrieve case data given input case id
                DataTable dbDataTable = new DataTable();
                // int.Parse turns the case number into plain digits before it is joined into the
                // SQL text, and non-numeric text throws a FormatException that is caught below.
                // For example, "42" gives "SELECT * FROM cases WHERE Case_Id = 42;".
                string query = "SELECT * FROM cases WHERE Case_Id = " + int.Parse(caseNum) + ";";
                db.retrieveFromDatabase(query, dbDataTable);
                //Append the case attributes accordingly into the paragraph object
                foreach (DataRow dataRow in dbDataTable.Rows)
                {
                    // Columns are read by position, so this depends on the cases table's column
                    // order: id, description, created date, deadline, investigator id.
                    string caseId = dataRow[0].ToString();
                    string caseDescription = dataRow[1].ToString();
                    string assignDate = dataRow[2].ToString();
                    string dueDate = dataRow[3].ToString();
                    string invId = dataRow[4].ToString();

                    paragraphHead.AppendText("Case ID: " + caseId + "\n");
                    paragraphHead.AppendText("    Case Description: " + caseDescription + "\n");
                    paragraphHead.AppendText("    Case Created Date: " + assignDate + "\n");
                    paragraphHead.AppendText("    Case Deadline Date: " + dueDate + "\n");
                    paragraphHead.AppendText("    Investigator ID: " + invId + "\n\n");
                }
                //Repeation of above code to print all pieces of evidence and their associated case id
                paragraph = section.AddParagraph();
                paragraph.AppendText("EVIDENCE:\n");
                DataTable dbDataTableEvidence = new DataTable();
                string queryEvidence = "SELECT * FROM evidence_log WHERE Case_Id = " + int.Parse(caseNum) + ";";
                db.retrieveFromDatabase(queryEvidence, dbDataTableEvidence);
                // Each evidence row is written as a block of labelled fields, followed directly by
                // its custody entries, all in the same paragraph.
                foreach (DataRow dataRow in dbDataTableEvidence.Rows)
                {
                    string evidenceId = dataRow[0].ToString();
                    string seizedBy = dataRow[1].ToString();
                    string description = dataRow[2].ToString();
                    string manufacturer = dataRow[3].ToString();
                    string model = dataRow[4].ToString();
                    string serialNum = dataRow[5].ToString();
                    string dateTimeSeized = dataRow[6].ToString();
                    string seizedLocation = dataRow[7].ToString();
                    string suspectName = dataRow[8].ToString();
                    string md5Value = dataRow[9].ToString();

                    paragraph.AppendText("Evidence Id: " + evidenceId + "\n");
                    paragraph.AppendText("    Seized By: " + seizedBy + "\n");
                    paragraph.AppendText("    Description: " + description + "\n");
                    paragraph.AppendText("    Manufacturer: " + manufacturer + "\n");
                    paragraph.AppendText("    Model: " + model + "\n");
                    paragraph.AppendText("    Serial Number: " + serialNum + "\n");
                    paragraph.AppendText("    Date/Time Seized: " + dateTimeSeized + "\n");
                    paragraph.AppendText("    Seizure Location: " + seizedLocation + "\n");
                    paragraph.AppendText("    Suspect Name: " + suspectName + "\n");
                    paragraph.AppendText("    Aquisistion MD5 Value: " + md5Value + "\n");
                    paragraph.AppendText("    Chain of Custody For Evidence Item " + evidenceId + "\n\n");

                    //Retrieve all chain of custody entries per evidence id
                    paragraph.AppendText("Eviden ID: " + evidenceId + " Chain Of Custody\n");
                    DataTable dbDataTableChainCus = new DataTable();
                    // This runs one extra query per evidence item, and the id read from column 0
                    // must parse as an integer or the whole export stops.
                    string queryChainCus = "SELECT * FROM chain_of_custody WHERE Evidence_Id = " + int.Parse(evidenceId) + ";";
                    db.retrieveFromDatabase(queryChainCus, dbDataTableChainCus);
                    // An evidence item with no custody rows gets only its header lines here.
                    foreach (DataRow dataRowChainCus in dbDataTableChainCus.Rows)
                    {
                        string entry_id = dataRowChainCus[0].ToString();
                        string timestamp = dataRowChainCus[1].ToString();
                        string retrieved_by = dataRowChainCus[2].ToString();
                        string retrieved_from = dataRowChainCus[3].ToString();
                        string entry = dataRowChainCus[4].ToString();

                        paragraph.AppendText("Entry ID: " + entry_id + "\n");
                        paragraph.AppendText("    Date/Time of Action: " + timestamp + "\n");
                        paragraph.AppendText("    Retrieved By: " + retrieved_by + "\n");
                        paragraph.AppendText("    Retrieved From: " + retrieved_from + "\n");
                        paragraph.AppendText("    Description of Actions: " + entry + "\n");

                    }

                }
                //Retrieve all case notes
                Paragraph paragraphNotes = section.AddParagraph();
                paragraphNotes.AppendText("\nCASE NOTES:\n");
                DataTable dbDataTableCaseNotes = new DataTable();
                string queryCaseNotes = "SELECT * FROM management WHERE Case_Id = " + int.Parse(caseNum) + ";";
                db.retrieveFromDatabase(queryCaseNotes, dbDataTableCaseNotes);
                foreach (DataRow dataRow in dbDataTableCaseNotes.Rows)
                {
                    string entryId = dataRow[0].ToString();
                    string noteText = dataRow[1].ToString();
                    string noteImage = dataRow[2].ToString();
                    string entryDate = dataRow[3].ToString();

                    paragraphNotes.AppendText("Entry Id: " + entryId + "\n");
                    paragraphNotes.AppendText("Notes: " + noteText + "\nImage:\n");
                    // An empty or null path prints a placeholder. Otherwise the path must point to
                    // a readable image file, or Image.FromFile throws and the report is abandoned.
                    if (noteImage != "" && noteImage != null)
                    {
                        Spire.Doc.Fields.DocPicture picture = paragraphNotes.AppendPicture(System.Drawing.Image.FromFile(noteImage));
                        // The picture is given a fixed 375 by 234 size whatever the source image's
                        // proportions.
                        picture.Width = 375;
                        picture.Height = 234;
                    }
                    else
                    {
                        paragraphNotes.AppendText("No Image Attached \n");
                    }
                    paragraphNotes.AppendText("\nEntry Date: " + entryDate + "\n");

                }

                //Save and document
                document.SaveToFile("Report.docx", Spire.Doc.FileFormat.Docx);
                // The file is written to Report.docx relative to the current working directory.
                // MessageBox.Show blocks until dismissed, so the document is opened only after the
                // user closes this message.
                MessageBox.Show("File created successfully");

                //Open produced document
                Process.Start("Report.docx");


            }
            catch (Exception Ex)
            {
                // Only the exception's message is shown, and the report is not opened.
                MessageBox.Show(Ex.Message);
            }
            
        }
    }
}
