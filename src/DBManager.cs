/*
 * Manages one SQLite file, test.db, found by relative path in the current working directory. It
 * creates the file with five linked tables when it is missing, deletes it, reads query results
 * into a DataTable, shows them in a grid or combo box, and runs write statements. The class keeps
 * no state. Each method opens its own connection with the same connection string, which turns
 * foreign keys on, so the cascade rules in the schema apply. Reads go through retrieveFromDatabase
 * and writes go through insertIntoDatabse. insertTestValues needs the tables that checkDBExists
 * creates.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace CaseManagementApplication
{
    /// <summary>
    /// Every method reaches test.db by a relative path, so which file is used depends on the
    /// process's current directory, not on where the program lives.
    /// </summary>
    class DBManager
    {
        //checks to see if the database exists. If it doesn't then create it
        public string checkDBExists()
        {
            // Any existing file counts as ready: its tables are not checked. The "Connection
            // Established" branch returns without opening any connection.
            if (!File.Exists("test.db"))
            {
                //creates the database
              SQLiteConnection.CreateFile("test.db");

               
                //creates tables in the database
                
                //user table
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=test.db;Version=3;foreign keys=true;"))
                {

                    // login.User_Id is a text primary key, and every other table refers back to
                    // it.
                    using (SQLiteCommand comm = new SQLiteCommand("CREATE TABLE " +
                        "login (" +
                        "hashed_password " +
                        "VARCHAR(255) NOT NULL," +
                        "User_Id VARCHAR PRIMARY KEY," +
                        "First_Name TEXT NOT NULL," +
                        "Last_Name TEXT NOT NULL" +
                        ");", conn))
                    {
                        // Each table gets a fresh connection. The order puts every referenced
                        // table before the tables that point at it: login, cases, management,
                        // evidence_log, then chain_of_custody.
                        conn.Open();
                        comm.ExecuteNonQuery();
                        conn.Close();
                    }

                }

                //case table
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=test.db;Version=3;foreign keys=true;"))
                {

                    // Case_Id is INTEGER PRIMARY KEY, so SQLite fills it in when an insert leaves
                    // it out. The first row in an empty table gets 1. Deleting a login row
                    // cascades to that user's cases, and from there to their management and
                    // evidence rows.
                    using (SQLiteCommand comm = new SQLiteCommand("CREATE TABLE " +
                        "cases(" +
                        "Case_Id INTEGER PRIMARY KEY," +
                        "Case_Description VARCHAR NOT NULL," +
                        "Created_Date VARCHAR NOT NULL, " +
                        "Deadline_Date VARCHAR NOT NULL," +
                        "User_Id VARCHAR NOT NULL," +
                        "FOREIGN KEY (User_Id) REFERENCES login(User_Id) " +
                        "ON UPDATE CASCADE " +
                        "ON DELETE CASCADE);" , conn))

                    {
                        conn.Open();
                        comm.ExecuteNonQuery();
                        conn.Close();
                    }

                }

                //managemnet table
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=test.db;Version=3;foreign keys=true;"))
                {

                    // Case_Image is the only nullable column in this table. All dates here and
                    // elsewhere are stored as text, so any ordering or comparison of them is done
                    // as strings.
                    using (SQLiteCommand comm = new SQLiteCommand("CREATE TABLE " +
                        "management(" +
                        "Management_Entry_Id INTEGER PRIMARY KEY," +
                        "Case_Notes VARCHAR NOT NULL, " +
                        "Case_Image VARCHAR, " +
                        "Entry_Date_Time VARCHAR NOT NULL, " +
                        "Case_Id INT NOT NULL," +
                        "User_Id VARCHAR NOT NULL," +
                        "FOREIGN KEY(Case_Id) REFERENCES cases(Case_Id) " +
                        "ON UPDATE CASCADE " +
                        "ON DELETE CASCADE," +
                        "FOREIGN KEY (User_Id) REFERENCES login(User_Id) " +
                        "ON UPDATE CASCADE " +
                        "ON DELETE CASCADE);" , conn))
                    {
                        conn.Open();
                        comm.ExecuteNonQuery();
                        conn.Close();
                    }

                }


                //evidence log table
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=test.db;Version=3;foreign keys=true;"))
                {

                    // Evidence rows hang off a case. Deleting case 1 removes its evidence, and
                    // through the next table, those items' custody entries too.
                    using (SQLiteCommand comm = new SQLiteCommand("CREATE TABLE " +
                        "evidence_log( " +
                        "Evidence_Id INTEGER PRIMARY KEY," +
                        "Seized_By VARCHAR NOT NULL, " +
                        "Evidence_Description VARCHAR NOT NULL," +
                        "Manufacturer VARCHAR NOT NULL, " +
                        "Model VARCHAR NOT NULL, " +
                        "Serial_Number VARCHAR NOT NULL," +
                        "Date_Time_Seized VARCHAR NOT NULL, " +
                        "Seizure_Location VARCHAR NOT NULL," +
                        "Suspect_Name VARCHAR NOT NULL, " +
                        "Aquisition_Md5 VARCHAR NOT NULL," +
                        "Case_Id INT NOT NULL, " +
                        "User_Id VARCHAR NOT NULL, " +
                        "FOREIGN KEY(Case_Id) REFERENCES cases(Case_Id) " +
                        "ON UPDATE CASCADE " +
                        "ON DELETE CASCADE," +
                        "FOREIGN KEY (User_Id) REFERENCES login(User_Id) " +
                        "ON UPDATE CASCADE " +
                        "ON DELETE CASCADE);" , conn))
                    {
                        conn.Open();
                        comm.ExecuteNonQuery();
                        conn.Close();
                    }

                }

                //chain of custody
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=test.db;Version=3;foreign keys=true;"))
                {

                    // Custody entries point at evidence_log, not at cases, so they reach a case
                    // only through their evidence item.
                    using (SQLiteCommand comm = new SQLiteCommand("CREATE TABLE " +
                        "chain_of_custody( " +
                        "Chain_Entry_Id INTEGER PRIMARY KEY," +
                        "Date_Time_Of_Action VARCHAR NOT NULL, " +
                        "To_Name VARCHAR NOT NULL, " +
                        "From_Name VARCHAR NOT NULL," +
                        "Entry_Description VARCHAR NOT NULL, " +
                        "Evidence_Id INT NOT NULL," +
                        "User_Id VARCHAR NOT NULL,"+
                        "FOREIGN KEY(Evidence_Id) REFERENCES evidence_log(Evidence_Id) " +
                        "ON UPDATE CASCADE " +
                        "ON DELETE CASCADE," +
                        "FOREIGN KEY (User_Id) REFERENCES login(User_Id) " +
                        "ON UPDATE CASCADE " +
                        "ON DELETE CASCADE);" , conn))
                    {
                        conn.Open();
                        comm.ExecuteNonQuery();
                        conn.Close();
                    }

                }
                // Callers can tell a new database from an existing one only by comparing this
                // returned string.
                return "All is good";
            }
            else
            {
                return "Connection Established";
            }

            
        }

        /// <summary>
        /// Returns "Problem Deleting" only when the file is absent. If File.Delete itself fails,
        /// for example because the file is in use, it throws instead of returning this string.
        /// </summary>
        public string deleteTestDB()
        {
            if (File.Exists("test.db"))
            {
                File.Delete("test.db");
                return "Deleted";
                
            }
            else
            {
                return "Problem Deleting";
            }
        }

        //Executes a query and gets data from the database. This data is put into the table until it is ready to be retrieved
        public void retrieveFromDatabase(string query, DataTable dt)
        {
            //ensures the table is clear
            dt.Clear();

            //creates the adapter in order to get data from the database
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=test.db;Version=3;foreign keys=true;"))
            {
                // The query text runs exactly as passed in, with no parameters bound.
                using (SQLiteCommand comm = new SQLiteCommand(query, conn))
                {
                    conn.Open();

                    // dt.Clear drops the old rows but keeps the columns. Load then adds any new
                    // columns, so a table reused for a different query keeps the earlier query's
                    // columns as well.
                    SQLiteDataReader reader = comm.ExecuteReader();
                    // Load reads every row while the connection is still open. The reader depends
                    // on that open connection, so the rows have to be read before Close.
                    dt.Load(reader);

                    conn.Close();
                }
            }
            
        }

        //selects data from the database and puts it into the data grid view
        public void populateDataView(string query, DataGridView view)
        {
            //table to store the query
            DataTable dt = new DataTable();

            //retrieves data from the database
            retrieveFromDatabase(query, dt);

            //sets the data grid view to the data retrieved
            view.DataSource = dt;
        }


        //Insert data into the database
        public void insertIntoDatabse(string query, params SQLiteParameter[] parameters)
        {
            // Any statement can be run here, not only INSERT, because it goes through
            // ExecuteNonQuery. When no parameters are passed, as in insertTestValues, the array is
            // empty and the SQL runs literally.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=test.db;Version=3;foreign keys=true;"))
            {
                using (SQLiteCommand comm = new SQLiteCommand(query, conn))
                {
                    // Parameters must be added before execution so they are matched to the
                    // placeholders in the query text.
                    comm.Parameters.AddRange(parameters);
                    conn.Open();

                    //run the query
                    comm.ExecuteNonQuery();

                    conn.Close();
                    
            }
            }


        }


        /// <summary>
        /// Fills the box from the first column of each result row. Other columns are ignored.
        /// </summary>
        public void fillComboBox(string query,ComboBox cb)
        {
            DataTable table = new DataTable();
            // The query runs before the items are cleared. If it throws, the combo box keeps its
            // old items.
            retrieveFromDatabase(query, table);

            //fills a combo box with data passed in as a list from the database
            cb.Items.Clear();
            foreach (DataRow row in table.Rows)
            {
                // A NULL in the database becomes DBNull, whose ToString gives an empty string, so
                // it shows as a blank item. Duplicate values are each added as separate items.
                cb.Items.Add(row[0].ToString());               
            };
        }

        /// <summary>
        /// Runs ten fixed statements in order: 1 login row, 3 cases, 3 evidence items and 3 custody
        /// entries. The order matters because foreign keys are on. The login row must exist before
        /// cases refer to it. Evidence rows use Case_Id 1 and custody rows use Evidence_Id 1, and
        /// those ids exist only if the tables were empty, so the first rows got id 1.
        /// </summary>
        public void insertTestValues()
        {
            // Counts the statements that have finished. On a full run it ends at 10, and the
            // message reads "10 items added".
            int count = 0;
            //Insert some test values in the database 
            foreach (string test_value in new System.Collections.Generic.List<string>(){
                
                "INSERT INTO login (" +
                "hashed_password," +
                "User_Id," +
                "First_Name," +
                "Last_Name) " +
                "VALUES(" +
                "'5f4dcc3b5aa765d61d8327deb882cf99'," +
                "'sampleuser'," +
                "'Alex'," +
                "'Morgan')",

                "INSERT INTO cases (" +
                "Case_Description," +
                "Created_Date," +
                "Deadline_Date," +
                "User_Id) " +
                "VALUES(" +
                "'Description1'," +
                "'2018-05-29'," +
                "'2019-05-29', " +
                "'sampleuser')",
                "INSERT INTO cases (" +
                "Case_Description," +
                "Created_Date," +
                "Deadline_Date," +
                "User_Id) " +
                "VALUES(" +
                "'Description2'," +
                "'2018-06-29'," +
                "'2019-06-29', " +
                "'sampleuser')",
                "INSERT INTO cases (" +
                "Case_Description," +
                "Created_Date," +
                "Deadline_Date," +
                "User_Id) " +
                "VALUES(" +
                "'Description3'," +
                "'2018-07-29'," +
                "'2019-07-29', " +
                "'sampleuser')",

                "INSERT INTO evidence_log (" +
                "Seized_By," +
                "Evidence_Description," +
                "Manufacturer," +
                "Model," +
                "Serial_Number," +
                "Date_Time_Seized," +
                "Seizure_Location," +
                "Suspect_Name," +
                "Aquisition_MD5," +
                "Case_Id," +
                "User_Id) " +
                "VALUES(" +
                "'Name1'," +
                "'HDD 2.0 TB'," +
                "'Manufacturer1'," +
                "'Model1'," +
                "'Serial Number1'," +
                "'2018-09-01 01:00'," +
                "'location1'," +
                "'SuspName1'," +
                "'AQMD51'," +
                "1," +
                "'sampleuser')",
                "INSERT INTO evidence_log (" +
                "Seized_By," +
                "Evidence_Description," +
                "Manufacturer," +
                "Model," +
                "Serial_Number," +
                "Date_Time_Seized," +
                "Seizure_Location," +
                "Suspect_Name," +
                "Aquisition_MD5," +
                "Case_Id," +
                "User_Id) " +
                "VALUES(" +
                "'Name2'," +
                "'HDD 3.0 TB'," +
                "'Manufacturer2'," +
                "'Model2'," +
                "'Serial Number2'," +
                "'2018-09-02 01:02'," +
                "'location2'," +
                "'SuspName2'," +
                "'AQMD52'," +
                "1," +
                "'sampleuser')",
                "INSERT INTO evidence_log (" +
                "Seized_By," +
                "Evidence_Description," +
                "Manufacturer," +
                "Model," +
                "Serial_Number," +
                "Date_Time_Seized," +
                "Seizure_Location," +
                "Suspect_Name," +
                "Aquisition_MD5," +
                "Case_Id," +
                "User_Id) " +
                "VALUES(" +
                "'Name3'," +
                "'HDD 4.0 TB'," +
                "'Manufacturer3'," +
                "'Model3'," +
                "'Serial Number3'," +
                "'2018-09-03 01:03'," +
                "'location3'," +
                "'SuspName3'," +
                "'AQMD53'," +
                "1," +
                "'sampleuser')",

                "INSERT INTO chain_Of_custody (" +
                "Date_Time_of_Action," +
                "To_Name," +
                "From_Name," +
                "Entry_Description," +
                "Evidence_Id," +
                "User_Id) " +
                "VALUES('2018-05-01 12:01','name1','othername1','Description1',1,'sampleuser')",
                "INSERT INTO chain_Of_custody (" +
                "Date_Time_of_Action," +
                "To_Name," +
                "From_Name," +
                "Entry_Description," +
                "Evidence_Id," +
                "User_Id) " +
                "VALUES('2018-05-02 12:02','name2','othername2','Description2',1,'sampleuser')",
                "INSERT INTO chain_Of_custody (" +
                "Date_Time_of_Action," +
                "To_Name," +
                "From_Name," +
                "Entry_Description," +
                "Evidence_Id," +
                "User_Id) " +
                "VALUES('2018-05-03 12:03','name3','othername3','Description3',1,'sampleuser')" })
            {
                // Each statement runs on its own connection with no transaction around the loop.
                // If one throws, for example the login insert on a second run because sampleuser
                // is already a primary key, the rows written before it stay, the loop stops and no
                // message is shown.
                insertIntoDatabse(test_value);
                count++;
            }
            // Shows a message box, so this method has to run on a thread that can show WinForms
            // dialogs.
            MessageBox.Show(count + " items added");
        }

    }
}
