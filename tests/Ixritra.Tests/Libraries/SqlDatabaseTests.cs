using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Ixritra.SQL.Database;
using Ixritra.Tests.Shared;
using Xunit;
using Database = Ixritra.SQL.Database.Database;

namespace Ixritra.Tests.Libraries
{
    public class SqlDatabaseTests
    {
        /// <summary>
        /// A SQLite database file: table created, rows written with parameters, read back through
        /// the schema helpers, and listed by table and column.
        /// </summary>
        [Fact]
        public void SQLiteDatabaseRoundTrip()
        {
            string file = Path.Combine(Path.GetTempPath(), "libs-" + Guid.NewGuid().ToString("N") + ".sqlite");
            try
            {
                using (var db = new SQLite(file))
                {
                    db.Execute("CREATE TABLE Samples (Id INTEGER PRIMARY KEY, Name TEXT, Grade REAL, Note TEXT)");
                    db.Execute("CREATE TABLE sysInternal (X INTEGER)");
                    db.Execute("INSERT INTO Samples (Name, Grade, Note) VALUES (@name, @grade, @note)",
                        new[] { new Database.DatabaseParameter("@name", "  DH-01 "), new Database.DatabaseParameter("@grade", 2.5), new Database.DatabaseParameter("@note", DBNull.Value) });
                    Assert.Equal(1L, db.GetMostRecentIdentityValueCreated());
                    db.Execute("INSERT INTO Samples (Name, Grade, Note) VALUES (@name, @grade, @note)",
                        new[] { new Database.DatabaseParameter("@name", "DH-02"), new Database.DatabaseParameter("@grade", DBNull.Value), new Database.DatabaseParameter("@note", "3.75") });
                    Assert.Equal(2L, db.GetMostRecentIdentityValueCreated());

                    Assert.Equal(new List<string> { "main" }, db.oDatabaseList());
                    Assert.Equal(new List<string> { "Samples" }, db.oTableList());
                    Assert.Equal(new List<string> { "Id", "Name", "Grade", "Note" }, db.oColumnList("Samples"));

                    using (IDataReader reader = db.oQuery("SELECT Name, Grade, Note FROM Samples WHERE Id = @id", new[] { new Database.DatabaseParameter("@id", 1) }))
                    {
                        Assert.True(Database.bCreateSchema(reader, out SortedList<string, Database.DBColumnInfo> schema));
                        Assert.True(reader.Read());
                        Assert.Equal("DH-01", Database.ReadString(reader, schema, "name"));
                        Assert.Equal(2.5, Database.ReadDouble(reader, schema, "GRADE"));
                        // A number column reads the same under a culture with a decimal comma.
                        Cultures.Run("de-DE", () => Assert.Equal(2.5, Database.ReadDouble(reader, schema, "GRADE")));
                        Assert.Equal(string.Empty, Database.ReadString(reader, schema, "Note"));
                        Assert.Equal(-1e+32, Database.ReadDouble(reader, schema, "Note"));
                        Assert.Throws<KeyNotFoundException>(() => Database.ReadString(reader, schema, "Missing"));
                    }
                    using (IDataReader reader = db.oQuery("SELECT Grade, Note FROM Samples WHERE Id = 2"))
                    {
                        Database.bCreateSchema(reader, out SortedList<string, Database.DBColumnInfo> schema);
                        Assert.True(reader.Read());
                        Assert.Equal(-1e+32, Database.ReadDouble(reader, schema, "Grade"));
                        Assert.Equal(3.75, Database.ReadDouble(reader, schema, "Note"));
                    }
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Connection settings that bSave wrote for a SQLite file and an ODBC source are read back
        /// by bRead as the same kind of database.
        /// </summary>
        [Fact]
        public void SavedSQLiteAndOdbcSettingsReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "libs-" + Guid.NewGuid().ToString("N") + ".sqlite");
            try
            {
                var doc = new System.Xml.XmlDocument();
                System.Xml.XmlNode sqliteNode = doc.AppendChild(doc.CreateElement("settings")).AppendChild(doc.CreateElement("sqlite"));
                System.Xml.XmlNode odbcNode = doc.DocumentElement.AppendChild(doc.CreateElement("odbc"));
                using (var db = new SQLite(file))
                {
                    db.Execute("CREATE TABLE Samples (Id INTEGER PRIMARY KEY)");
                    Assert.True(db.bSave(sqliteNode));
                }
                using (var db = new ODBC("Samples", "geo", "secret"))
                    Assert.True(db.bSave(odbcNode));

                Assert.True(Database.bRead(sqliteNode, out Database read));
                using (read)
                {
                    Assert.IsType<SQLite>(read);
                    Assert.Equal(file, read.CurrentDatabase);
                    Assert.Equal(new List<string> { "Samples" }, read.oTableList());
                }
                Assert.True(Database.bRead(odbcNode, out read));
                using (var odbc = Assert.IsType<ODBC>(read))
                {
                    Assert.Equal("Samples", odbc.CurrentDatabase);
                    Assert.Equal("geo", odbc.User);
                    Assert.Equal("secret", odbc.Password);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
