/*
 * Runs the FENVINEX.DBMS TransactSQLProvider layer against a TdsServer that each test instance
 * starts in its own new temp folder; xUnit creates one instance per test. The nested Caller
 * exposes the protected DBMS methods as small helpers, and Row and Where build their arguments
 * from alternating name/value pairs. Each test logs in, creates and switches to its own database,
 * then checks records, keys, triggers, transactions, logins, schema changes or backup and restore.
 * Dispose disconnects every caller that logged in successfully, then stops the server and clears
 * the connection pools.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using FENVINEX.Basement;
using Assert = Xunit.Assert;
using FENVINEX.DBMS;
using SqlServer;
using Xunit;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// SQLProvider keeps its connection state in static fields, so every test that logs in through it
    /// belongs to this collection and runs alone.
    /// </summary>
    [CollectionDefinition("SQLProvider", DisableParallelization = true)]
    public class SqlProviderCollection
    {
    }

    /// <summary>
    /// FENVINEX.DBMS against the SQL Server stand-in, called the way Core calls it.
    /// </summary>
    [Collection("SQLProvider")]
    public class DbmsTests : IDisposable
    {
        /// <summary>
        /// A new folder name under the temp path means servers of different tests never share data
        /// files.
        /// </summary>
        private readonly TdsServer _server = new TdsServer(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), 0);
        /// <summary>
        /// Holds only the callers whose Login succeeded, so that Dispose can disconnect them.
        /// </summary>
        private readonly List<Caller> _callers = new List<Caller>();

        public DbmsTests()
        {
            _server.Start();
        }

        /// <summary>
        /// Callers are disconnected before the server stops. Clearing the pools afterwards drops
        /// pooled connections to the stopped server.
        /// </summary>
        public void Dispose()
        {
            _callers.ForEach(c => c.Disconnect());
            _server.Stop();
            SqlConnection.ClearAllPools();
        }

        /// <summary>
        /// A refused login throws before the caller is added, so Dispose never disconnects it.
        /// Passing multiconnect false makes a second session for a login already connected fail
        /// with DBLoginsCountExceededException.
        /// </summary>
        private Caller Login(string user = TdsServer.DefaultLogin, string password = TdsServer.DefaultPassword, bool multiconnect = true)
        {
            var caller = new Caller(_server);
            caller.Login(user, password, multiconnect);
            _callers.Add(caller);
            return caller;
        }

        /// <summary>
        /// Wraps the protected DBMS calls of TransactSQLProvider so that the tests can reach them;
        /// _server supplies the DataSource to log in to.
        /// </summary>
        private sealed class Caller : TransactSQLProvider
        {
            private readonly TdsServer _server;

            public Caller(TdsServer server)
            {
                _server = server;
            }

            public void Login(string user, string password, bool multiconnect)
            {
                DBMSLogin(_server.DataSource, user, password, multiconnect);
            }

            public void Disconnect()
            {
                DBMSDisconnect();
            }

            /// <summary>
            /// Creates the database and then switches to it; the later calls of each test work in
            /// that database.
            /// </summary>
            public void CreateAndUse(string database)
            {
                DBMSCreateDatabase(database);
                DBMSConnectDatabase(database);
            }

            /// <summary>
            /// Reads pairs as name at even positions and value at the next one. For example,
            /// Where("Name", x, "ID", ids) gives two conditions. An odd count throws
            /// IndexOutOfRangeException, and a name that is not a string throws
            /// InvalidCastException.
            /// </summary>
            public static NamedValuesArray Where(params object[] pairs)
            {
                var res = new NamedValuesArray();
                for (var i = 0; i < pairs.Length; i += 2)
                    res.AddValue((string)pairs[i], pairs[i + 1]);
                return res;
            }

            /// <summary>
            /// Same pairing as Where, but builds the NamedList of column values that Insert and
            /// Update take.
            /// </summary>
            public static INamedList Row(params object[] pairs)
            {
                var res = new NamedList();
                for (var i = 0; i < pairs.Length; i += 2)
                    res.AddValue((string)pairs[i], pairs[i + 1]);
                return res;
            }

            /// <summary>
            /// The test's "%ЛЬ%" pattern must match the stored "Альфа", so Like matching ignores
            /// case here.
            /// </summary>
            public static object Like(string pattern)
            {
                return new ConditionRightPartValue(CompareType.Like, true, pattern);
            }

            /// <summary>
            /// Wraps the value as an Equals comparison with the same flag that Like uses. It is
            /// used for Cyrillic values both in rows and in conditions.
            /// </summary>
            public static object Unicode(string value)
            {
                return new ConditionRightPartValue(CompareType.Equals, true, value);
            }

            /// <summary>
            /// Builds a sub-query that selects field from table under where and compares it with
            /// In. max switches the selected value to its Max.
            /// </summary>
            public static object SubSelect(string table, string field, NamedValuesArray where, bool max = false)
            {
                return new WalkRecordsInfo(table, where, new List<string> { field }, CompareType.In, max ? AggregateFunction.Max : AggregateFunction.None);
            }

            public void Insert(string table, params INamedList[] rows)
            {
                DBMSAddRow(table, rows.ToList());
            }

            public int Update(string table, NamedValuesArray where, INamedList values)
            {
                return DBMSChangeRecords(table, where, values);
            }

            public void Delete(string table, NamedValuesArray where)
            {
                DBMSDeleteRecords(table, where);
            }

            /// <summary>
            /// The sort flag false gives descending order, since the test expects "a2" before "a1"
            /// when sorting by Article.
            /// </summary>
            public List<INamedList> Read(string table, NamedValuesArray where = null, string descending = null)
            {
                return DBMSWalkRecordsByKnownFields(table, where, null, descending == null ? new SortedColumn[0] : new[] { new SortedColumn(descending, false) }).ToList();
            }

            /// <summary>
            /// max false runs Count. A null field with a null condition counts all rows, and Max
            /// over an empty table returns DBNull.
            /// </summary>
            public object Aggregate(bool max, string table, string field, NamedValuesArray where = null)
            {
                return DBMSAggregateFunction(max ? AggregateFunction.Max : AggregateFunction.Count, table, field, where);
            }

            /// <summary>
            /// Steps run in this order: begin, then commit, then cancel all, and the call returns
            /// the number of open transactions. Trace from the test: begin DBPROJECTCREATE gives 1,
            /// begin MAIN gives 2, commit MAIN gives 1, commit DBPROJECTCREATE gives 0. Then ("B",
            /// null, true) first opens B on top of A and then cancels both, returning 0.
            /// </summary>
            public int Transaction(string begin, string commit = null, bool rollbackAll = false)
            {
                if (begin != null)
                    DBMSStartTransaction(begin);
                if (commit != null)
                    DBMSEndTransaction(commit);
                if (rollbackAll)
                    DBMSCancelAllTransactions("test");
                return DBMSTransactionsCount();
            }

            public string CurrentLogin()
            {
                return DBMSGetLogin();
            }

            public string[] ConnectedLogins()
            {
                return DBMSGetConnectedLogins();
            }

            /// <summary>
            /// Uses the same name for both name arguments and adds the user to the database owner
            /// role of the database in use. The test then connects as that user to the same
            /// database.
            /// </summary>
            public void CreateUser(string name, string password)
            {
                DBMSCreateUser(name, name, password);
                DBMSAddUserToRole(name, FixedRole.DatabaseOwner);
            }

            public void Use(string database)
            {
                DBMSConnectDatabase(database);
            }

            /// <summary>
            /// Brends (all column types, unique and primary keys) and Items (identity, foreign key with cascade)
            /// </summary>
            public void CreateCatalog()
            {
                // Brends has unique keys on both ID and Name, and ID is the primary key. Fields
                // built with a final true, such as Share, may be left out of an insert and read
                // back as DBNull. Photo is sized int.MaxValue and receives 20000 bytes in the
                // test.
                DBMSCreateTable("Brends", new List<Field>
                    {
                        new Field("ID", FieldType.UniqueIdentifier), new Field("Name", FieldType.NVarChar, 255), new Field("Rate", FieldType.Float, -1, -1, true),
                        new Field("Share", FieldType.Real, -1, -1, true), new Field("Active", FieldType.Bit), new Field("Kind", FieldType.TinyInt),
                        new Field("Added", FieldType.DateTime, -1, -1, true), new Field("Logo", FieldType.Image, -1, -1, true), new Field("Photo", FieldType.VarBinary, int.MaxValue, -1, true)
                    },
                    new List<Uniques> { new Uniques("Brends_Unique_ID", new List<string> { "ID" }), new Uniques("Brends_Unique_Name", new List<string> { "Name" }) },
                    new PrimaryKey("Brends_Primary", new List<string> { "ID" }));
                // Items_Index is given only a name and takes the identity values. The cascading
                // foreign key to Brends deletes the items of a deleted brand: removing brand a
                // leaves only b1.
                DBMSCreateTable("Items", new List<Field> { new Field("Items_Index"), new Field("BrendId", FieldType.UniqueIdentifier), new Field("Article", FieldType.NVarChar, 255) },
                    new List<Uniques> { new Uniques("Items_Unique_Index", new List<string> { "Items_Index" }) }, new PrimaryKey("Items_Primary", new List<string> { "Items_Index" }),
                    new List<ForeignKey> { new ForeignKey("Items_Foreign_Brend", new List<string> { "BrendId" }, "Brends", new List<string> { "ID" }, Action.Cascade, Action.Cascade) });
            }

            /// <summary>
            /// The tables and the two triggers of Project.Creation.cs (InstallProject), with the same T-SQL text
            /// </summary>
            public void CreateTriggers()
            {
                DBMSCreateTable("Products", new List<Field> { new Field("ID", FieldType.UniqueIdentifier), new Field("Article", FieldType.NVarChar, 255), new Field("ParentArticle", FieldType.NVarChar, 255, -1, true) }, null, null);
                DBMSCreateTable("Prices", new List<Field> { new Field("ID", FieldType.UniqueIdentifier), new Field("Name", FieldType.NVarChar, 255), new Field("RevisionsCount", FieldType.Integer) }, null, null);
                DBMSCreateTable("PriceRecords", new List<Field> { new Field("PriceRecords_Index"), new Field("PriceId", FieldType.UniqueIdentifier), new Field("RevisionsCount", FieldType.Integer) }, null, null);
                // Deleting a product also deletes the rows whose ParentArticle equals a deleted
                // Article. In the test, deleting "parent" removes "child" and keeps "other".
                DBMSCreateTrigger("Products_Trigger_ParentArticle", "Products", ActionTime.After, DMLAction.Delete, @"
            begin
                delete from Products where ParentArticle in (select Article from deleted)
            end
            ");
                // Copies RevisionsCount to the PriceRecords of the same price only when that
                // column is part of the update. The test updates one price row at a time.
                DBMSCreateTrigger("Prices_Trigger_RevisionsCount", "Prices", ActionTime.After, DMLAction.Update, @"
            if update(RevisionsCount)
            begin
                update PriceRecords set RevisionsCount=(select RevisionsCount from inserted) where PriceId=(select ID from inserted)
            end
            ");
            }

            /// <summary>
            /// Adds Extra as a nullable integer, changes it to NVarChar(20), then renames it to
            /// Note. The test then stores Cyrillic text in Note, which needs the changed type.
            /// </summary>
            public void AlterColumns(string table)
            {
                DBMSAddColumn(table, new Field("Extra", FieldType.Integer, -1, -1, true));
                DBMSChangeColumn(table, new Field("Extra", FieldType.NVarChar, 20, -1, true));
                DBMSRenameColumn(table, "Extra", "Note");
            }

            public void DropColumn(string table, string column)
            {
                DBMSDeleteColumn(table, column);
            }

            public void Backup(string file)
            {
                // Backs up whichever database the caller is connected to at the time.
                DBMSBackup(GetConnectedDatabase(), file);
            }

            public void Restore(string file)
            {
                DBMSRestore(file);
            }

            /// <summary>
            /// Links (to Brends and Items) gets its two foreign keys, and Codes its two uniques, each pair in one call
            /// </summary>
            public void AddKeysInOneCall()
            {
                // Both keys are added after Items and Brends already hold rows, and each pair is
                // passed in a single call.
                DBMSCreateTable("Links", new List<Field> { new Field("BrendId", FieldType.UniqueIdentifier), new Field("ItemIndex", FieldType.Integer) }, null, null);
                DBMSAddForeignKeys("Links", new List<ForeignKey>
                    {
                        new ForeignKey("Links_Foreign_Brend", new List<string> { "BrendId" }, "Brends", new List<string> { "ID" }, Action.Cascade, Action.Cascade),
                        new ForeignKey("Links_Foreign_Item", new List<string> { "ItemIndex" }, "Items", new List<string> { "Items_Index" }, Action.Cascade, Action.Cascade)
                    }, false);
                DBMSCreateTable("Codes", new List<Field> { new Field("A", FieldType.NVarChar, 20), new Field("B", FieldType.NVarChar, 20) }, null, null);
                DBMSAddUniques("Codes", new List<Uniques> { new Uniques("Codes_Unique_A", new List<string> { "A" }), new Uniques("Codes_Unique_B", new List<string> { "B" }) }, false);
            }

            public bool TableExists(string table)
            {
                return IsTableExists(table);
            }
        }

        [Fact]
        public void Dbms_LoginDatabaseTablesRecordsAndTransactions()
        {
            Assert.ThrowsAny<SqlException>(() => Login(password: "wrong"));
            var db = Login();
            // The refused caller, once finalized, must not close the shared connection state
            GC.Collect();
            GC.WaitForPendingFinalizers();
            db.CreateAndUse("Проект");
            db.CreateCatalog();

            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            var added = new DateTime(2024, 3, 5, 14, 7, 9);
            // Only the first row fills the optional columns; the second leaves Share, Added, Logo
            // and Photo out.
            db.Insert("Brends", Caller.Row("ID", a, "Name", Caller.Unicode("Альфа"), "Rate", 0.3, "Active", true, "Kind", (byte)2, "Added", added, "Logo", new byte[] { 1, 2, 3 }, "Photo", new byte[20000]),
                Caller.Row("ID", b, "Name", "Beta", "Rate", 1E-05, "Active", false, "Kind", (byte)0));
            db.Insert("Items", Caller.Row("BrendId", a, "Article", "a1"), Caller.Row("BrendId", a, "Article", "a2"), Caller.Row("BrendId", b, "Article", "b1"));
            // "BETA" collides with "Beta" under Brends_Unique_Name, so name comparison ignores
            // case and the error reports a duplicate key.
            var ex = Assert.ThrowsAny<Exception>(() => db.Insert("Brends", Caller.Row("ID", Guid.NewGuid(), "Name", "BETA", "Active", true, "Kind", (byte)1)));
            Assert.Contains("duplicate key", ex.Message);

            // Two conditions together: Name equals "альфа", which matches "Альфа" regardless of
            // case, and ID is in {a, b}. This yields the single row a.
            var alpha = db.Read("Brends", Caller.Where("Name", Caller.Unicode("альфа"), "ID", new[] { a, b })).Single();
            // Columns come back in table order; Share was not inserted and reads as DBNull.
            Assert.Equal(new object[] { a, "Альфа", 0.3, DBNull.Value, true, (byte)2, added }, alpha.Take(7).Select(p => p.Value));
            Assert.Equal(new byte[] { 1, 2, 3 }, alpha.GetValue("Logo"));
            Assert.Equal(20000, ((byte[])alpha.GetValue("Photo")).Length);
            Assert.Equal(a, db.Read("Brends", Caller.Where("Name", Caller.Like("%ЛЬ%"))).Single().GetValue("ID"));
            // Only brand a is active, so the sub-query picks its items, which are sorted
            // descending by Article.
            Assert.Equal(new object[] { "a2", "a1" }, db.Read("Items", Caller.Where("BrendId", Caller.SubSelect("Brends", "ID", Caller.Where("Active", true))), "Article").Select(r => r.GetValue("Article")));
            // TableFieldName with the suffix " + '!'" sets Article to its own value followed by
            // "!". Brand a has two items, so two rows change.
            Assert.Equal(2, db.Update("Items", Caller.Where("BrendId", a), Caller.Row("Article", new SQLProvider.TableFieldName("Items", "Article", " + '!'"))));
            Assert.Equal(3, db.Aggregate(false, "Items", "Items_Index"));
            // The higher identity value belongs to a2 because it was inserted after a1, so the Max
            // lookup finds "a2!".
            Assert.Equal("a2!", db.Read("Items", Caller.Where("Items_Index", db.Aggregate(true, "Items", "Items_Index", Caller.Where("BrendId", a)))).Single().GetValue("Article"));
            db.Delete("Brends", Caller.Where("ID", a));
            // Deleting brand a cascades to a1 and a2, which leaves b1 as the only item.
            Assert.Equal(1, db.Aggregate(false, "Items", null));
            db.Delete("Items", null);
            Assert.Equal(DBNull.Value, db.Aggregate(true, "Items", "Items_Index"));

            // Nested transactions must be committed innermost first; the row inserted while both
            // are open stays. The later "lost" row is removed when all transactions are cancelled.
            db.Transaction("DBPROJECTCREATE");
            Assert.Equal(2, db.Transaction("DBPROJECTCREATEMAIN"));
            db.Insert("Items", Caller.Row("BrendId", b, "Article", "kept"));
            Assert.Equal(1, db.Transaction(null, "DBPROJECTCREATEMAIN"));
            Assert.Equal(0, db.Transaction(null, "DBPROJECTCREATE"));
            db.Transaction("A");
            db.Insert("Items", Caller.Row("BrendId", b, "Article", "lost"));
            Assert.Equal(0, db.Transaction("B", null, true));
            Assert.Equal("kept", db.Read("Items").Single().GetValue("Article"));
        }

        [Fact]
        public void Dbms_ProjectTriggers()
        {
            var db = Login();
            db.CreateAndUse("Triggers");
            db.CreateTriggers();
            Guid p1 = Guid.NewGuid(), p2 = Guid.NewGuid();
            db.Insert("Products", Caller.Row("ID", Guid.NewGuid(), "Article", "parent", "ParentArticle", DBNull.Value), Caller.Row("ID", Guid.NewGuid(), "Article", "child", "ParentArticle", "parent"),
                Caller.Row("ID", Guid.NewGuid(), "Article", "other", "ParentArticle", DBNull.Value));
            db.Insert("Prices", Caller.Row("ID", p1, "Name", "p1", "RevisionsCount", 3), Caller.Row("ID", p2, "Name", "p2", "RevisionsCount", 3));
            db.Insert("PriceRecords", Caller.Row("PriceId", p1, "RevisionsCount", 3), Caller.Row("PriceId", p2, "RevisionsCount", 3));

            db.Delete("Products", Caller.Where("Article", "parent"));
            Assert.Equal(new object[] { "other" }, db.Read("Products").Select(r => r.GetValue("Article")));

            // p1 changes RevisionsCount and the trigger copies 10 to its record. p2 changes only
            // Name, so its record keeps the 7 set directly.
            db.Update("Prices", Caller.Where("ID", p1), Caller.Row("RevisionsCount", 10));
            db.Update("PriceRecords", Caller.Where("PriceId", p2), Caller.Row("RevisionsCount", 7));
            db.Update("Prices", Caller.Where("ID", p2), Caller.Row("Name", "renamed"));
            Assert.Equal(new object[] { 10, 7 }, db.Read("PriceRecords").Select(r => r.GetValue("RevisionsCount")));
        }

        [Fact]
        public void Dbms_LoginsUsersRolesAndSessions()
        {
            // The default login reports itself as "sa".
            var sa = Login();
            sa.CreateAndUse("Users");
            sa.CreateUser("manager", "secret");
            Assert.Equal("sa", sa.CurrentLogin());

            var manager = Login("manager", "secret");
            manager.Use("Users");
            Assert.Equal("manager", manager.CurrentLogin());
            Assert.Equal(new[] { "manager", "sa" }, sa.ConnectedLogins().OrderBy(l => l));

            // manager already has a session, so a login that refuses multiple connections is
            // rejected.
            Assert.Throws<DBLoginsCountExceededException>(() => Login("manager", "secret", false));
        }

        [Fact]
        public void Dbms_AlterTableBackupAndRestore()
        {
            var db = Login();
            db.CreateAndUse("Backup");
            db.CreateCatalog();
            var id = Guid.NewGuid();
            db.Insert("Brends", Caller.Row("ID", id, "Name", "Alpha", "Active", true, "Kind", (byte)1));
            db.AlterColumns("Brends");
            db.Update("Brends", null, Caller.Row("Note", Caller.Unicode("заметка")));
            Assert.Equal("заметка", db.Read("Brends").Single().GetValue("Note"));
            db.DropColumn("Brends", "Note");
            Assert.False(db.Read("Brends").Single().IsElementExists("Note"));

            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bak");
            db.Backup(file);
            // The row is deleted after the backup, so finding the same ID after Restore proves the
            // data came back. The caller stays on the "Backup" database.
            db.Delete("Brends", null);
            db.Restore(file);
            Assert.Equal("Backup", db.GetConnectedDatabase());
            Assert.Equal(id, db.Read("Brends").Single().GetValue("ID"));
        }

        [Fact]
        public void Dbms_AddsTwoForeignKeysAndTwoUniquesInOneCall()
        {
            var db = Login();
            db.CreateAndUse("Keys");
            db.CreateCatalog();
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            db.Insert("Brends", Caller.Row("ID", a, "Name", "Alpha", "Active", true, "Kind", (byte)1), Caller.Row("ID", b, "Name", "Beta", "Active", true, "Kind", (byte)1));
            db.Insert("Items", Caller.Row("BrendId", a, "Article", "a1"), Caller.Row("BrendId", b, "Article", "b1"));
            db.AddKeysInOneCall();

            var items = db.Read("Items").ToDictionary(r => (Guid)r.GetValue("BrendId"), r => r.GetValue("Items_Index"));
            // The links cross over: brand a points to b's item, and brand b points to a's item.
            // Deleting brand a removes the first link through Links_Foreign_Brend. It also removes
            // item a1 through the Items cascade, which removes the second link through
            // Links_Foreign_Item, so no links remain.
            db.Insert("Links", Caller.Row("BrendId", a, "ItemIndex", items[b]), Caller.Row("BrendId", b, "ItemIndex", items[a]));
            db.Delete("Brends", Caller.Where("ID", a));
            Assert.Empty(db.Read("Links"));

            // Each column is unique on its own, so repeating either A or B alone is refused.
            db.Insert("Codes", Caller.Row("A", "1", "B", "1"));
            Assert.Contains("duplicate key", Assert.ThrowsAny<Exception>(() => db.Insert("Codes", Caller.Row("A", "2", "B", "1"))).Message);
            Assert.Contains("duplicate key", Assert.ThrowsAny<Exception>(() => db.Insert("Codes", Caller.Row("A", "1", "B", "2"))).Message);
        }

        [Fact]
        public void Dbms_TableExists()
        {
            var db = Login();
            db.CreateAndUse("Exists");
            db.CreateCatalog();
            Assert.True(db.TableExists("Brends"));
            Assert.False(db.TableExists("Absent"));
        }

        [Fact]
        public void Dbms_CallsAfterDisconnectReturnToTheirThread()
        {
            var db = Login();
            db.CreateAndUse("Closed");
            db.CreateCatalog();
            // Once disconnected, the caller is used from a new thread, and Join waits for it to
            // finish. Both calls must return -1 rather than throw.
            db.Disconnect();
            int? changed = null, count = null;
            var caller = new System.Threading.Thread(() =>
            {
                changed = db.Update("Brends", null, Caller.Row("Active", false));
                count = db.Transaction(null);
            });
            caller.Start();
            caller.Join();
            Assert.Equal(-1, changed);
            Assert.Equal(-1, count);
        }
    }
}
