using System.IO;
using Xunit;

namespace CaseManagementApplication.Tests
{
    public class DBManagerTests
    {
        private DBManager db = new DBManager();

        public DBManagerTests()
        {
            File.Delete("test.db");
        }

        [Fact]
        public void checkDBExistsLaysTheFiveTablesOnce()
        {
            Assert.Equal("All is good", db.checkDBExists());
            Assert.Equal(new[] { "cases", "chain_of_custody", "evidence_log", "login", "management" },
                Helpers.Column("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name"));
            Assert.Equal("Connection Established", db.checkDBExists());
        }

        [Fact]
        public void insertTestValuesAddsTheSampleRows()
        {
            db.checkDBExists();
            using (Dialogs dialogs = new Dialogs())
            {
                db.insertTestValues();
                Assert.Equal(new[] { "10 items added" }, dialogs.Messages);
            }
            Assert.Equal(new[] { "sampleuser" }, Helpers.Column("SELECT User_Id FROM login"));
            Assert.Equal(new[] { "1", "2", "3" }, Helpers.Column("SELECT Case_Id FROM cases"));
            Assert.Equal(new[] { "1", "2", "3" }, Helpers.Column("SELECT Evidence_Id FROM evidence_log WHERE Case_Id = 1"));
            Assert.Equal(new[] { "1", "2", "3" }, Helpers.Column("SELECT Chain_Entry_Id FROM chain_of_custody WHERE Evidence_Id = 1"));
        }

        [Fact]
        public void deleteTestDBDeletesOnlyAnExistingFile()
        {
            db.checkDBExists();
            Assert.Equal("Deleted", db.deleteTestDB());
            Assert.False(File.Exists("test.db"));
            Assert.Equal("Problem Deleting", db.deleteTestDB());
        }
    }
}
