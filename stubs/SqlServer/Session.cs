// SQL Server stand-in for tests and the program's start: one client session executing T-SQL on SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// Результат одного оператора: набор строк (Names != null) и/или число затронутых строк
    /// </summary>
    internal sealed class Result
    {
        public string[] Names;
        public Type[] Types;
        public List<object[]> Rows;
        public long Count = -1;
        public string NewDatabase;
    }

    /// <summary>
    /// Сеанс клиента: текущая база, вложенные транзакции (@@TRANCOUNT) и соединения SQLite с базами
    /// </summary>
    internal sealed class Session
    {
        private static readonly Regex _aggregateName = new Regex(@"^(max|min)\s*\(\s*(?:\w+\s*\.\s*)?([^\s()]+)\s*\)$", RegexOptions.IgnoreCase);
        private static readonly Regex _plainName = new Regex(@"^[\p{L}_#$@][\p{L}\d_#$@]*$");
        private static readonly string[] _pseudoTables = { "sysobjects", "objects", "sysprocesses", "syslogins", "sql_logins", "master_files", "databases", "sysdatabases" };

        private readonly TdsServer _server;
        private readonly Dictionary<string, SqliteConnection> _connections = new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<SqliteConnection> _inTransaction = new HashSet<SqliteConnection>();
        private int _tranCount;
        private string _tranName;

        public readonly int Spid;
        public string Login;
        public string Host = string.Empty;
        public string Program = string.Empty;
        public string Database = "master";
        public string InitialDatabase = "master";
        public Action Kill;

        public Session(TdsServer server, int spid)
        {
            _server = server;
            Spid = spid;
        }

        private Catalog Catalog
        {
            get { return _server.Catalog; }
        }

        #region Соединения и транзакции

        private SqliteConnection Connection(string database, bool transactional = true)
        {
            SqliteConnection c;
            if (!_connections.TryGetValue(database, out c))
            {
                c = Catalog.Open(Catalog.RequireDatabase(database)[1]);
                _connections[database] = c;
            }
            if (transactional && _tranCount > 0 && _inTransaction.Add(c))
                Run(c, "begin");
            return c;
        }

        private static void Run(SqliteConnection c, string sql, params object[] args)
        {
            using (var cmd = Catalog.Command(c, sql, args))
                cmd.ExecuteNonQuery();
        }

        private void EndTransactions(bool commit)
        {
            _tranCount = 0;
            _tranName = null;
            // The SQLite connection of each database is committed or rolled back on its own, one
            // after another. A transaction that touched several databases is therefore not a
            // single atomic unit, as it is in SQL Server.
            foreach (var c in _inTransaction)
                Run(c, commit ? "commit" : "rollback");
            _inTransaction.Clear();
            CloseIdle();
        }

        private void CloseIdle()
        {
            foreach (var name in _connections.Keys.ToList())
            {
                if (!string.Equals(name, Database, StringComparison.OrdinalIgnoreCase) && !_inTransaction.Contains(_connections[name]))
                    Close(name);
            }
        }

        private void Close(string name)
        {
            SqliteConnection c;
            if (_connections.TryGetValue(name, out c))
            {
                _inTransaction.Remove(c);
                _connections.Remove(name);
                c.Dispose();
            }
        }

        /// <summary>
        /// Сброс сеанса при повторном использовании соединения из пула клиента
        /// </summary>
        public void Reset()
        {
            if (_tranCount > 0)
                EndTransactions(false);
            foreach (var name in _connections.Keys.ToList())
                Close(name);
            Database = InitialDatabase;
        }

        public void Dispose()
        {
            Reset();
        }

        public bool Uses(string database)
        {
            return string.Equals(Database, database, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        /// <summary>
        /// Выполняет пакет T-SQL; каждый результат передаётся в sink, ошибка прерывает пакет исключением SqlError
        /// </summary>
        public void Execute(string sql, IDictionary<string, object> parameters, Action<Result> sink)
        {
            foreach (var statement in SqlText.Split(SqlText.Lex(sql)))
            {
                try
                {
                    sink(Statement(statement, parameters));
                }
                catch (SqliteException e)
                {
                    throw Map(e);
                }
            }
        }

        private static string Word(List<Tok> t, int i)
        {
            return i < t.Count && t[i].K == 'w' ? t[i].T.ToLowerInvariant() : string.Empty;
        }

        private static string Starts(List<Tok> t, int count)
        {
            return string.Join(" ", Enumerable.Range(0, count).Select(i => Word(t, i)));
        }

        private static int Find(List<Tok> t, string word, int from = 0)
        {
            for (var i = from; i < t.Count; i++)
            {
                if (t[i].Is(word))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Значение после "ключ =" (например, password = '...', name = [x])
        /// </summary>
        private static string After(List<Tok> t, string key)
        {
            var i = Find(t, key);
            return i >= 0 && i + 2 < t.Count && t[i + 1].Is("=") ? t[i + 2].T : null;
        }

        private Result Statement(List<Tok> t, IDictionary<string, object> prm)
        {
            var w0 = Word(t, 0);
            var two = Starts(t, 2);

            if (w0 == "use")
                return Use(t[1].T);
            if (two == "create database")
            {
                if (!Catalog.InServerRole(Login, "dbcreator"))
                    throw new SqlError(262, "CREATE DATABASE permission denied in database 'master'.", 14);
                Catalog.CreateDatabase(t[2].T, Login);
                return new Result();
            }
            if (two == "drop database")
                return DropDatabase(t[2].T);
            if (two == "alter database")
            {
                // set single_user with rollback immediate: прочие сеансы в этой базе отключаются
                if (Find(t, "single_user") > 0)
                    _server.KillSessions(Catalog.RequireDatabase(t[2].T)[0], this);
                // ALTER DATABASE options other than single_user are accepted and ignored here,
                // whereas SQL Server applies them. single_user also disconnects the other sessions
                // whatever the WITH clause says, where SQL Server without ROLLBACK IMMEDIATE waits
                // for them.
                return new Result();
            }
            if ((w0 == "begin" && (Word(t, 1) == "tran" || Word(t, 1) == "transaction")) || w0 == "commit" || w0 == "rollback" || w0 == "save")
                return Transaction(w0, t.Count > 2 ? t[2].T : null);
            if (two == "create login")
            {
                Catalog.CreateLogin(t[2].T, After(t, "password"), false);
                return new Result();
            }
            if (two == "alter login" || two == "alter user")
            {
                var newName = After(t, "name");
                var password = After(t, "password");
                if (newName != null && w0 == "alter" && Word(t, 1) == "login")
                    Catalog.RenameLogin(t[2].T, newName);
                else if (newName != null)
                    Catalog.RenameUser(Database, t[2].T, newName);
                else if (password != null)
                    Catalog.Exec("update logins set password=@p1 where name=@p0", t[2].T, password);
                return new Result();
            }
            if (two == "drop login")
            {
                Catalog.Exec("delete from logins where name=@p0", t[2].T);
                return new Result();
            }
            if (two == "create user")
            {
                var login = Find(t, "login");
                Catalog.CreateUser(Database, t[2].T, login > 0 && login + 1 < t.Count ? t[login + 1].T : t[2].T);
                return new Result();
            }
            if (two == "drop user")
            {
                Catalog.DropUser(Database, t[2].T);
                return new Result();
            }
            if (w0 == "exec" || w0 == "execute")
                return Procedure(t, 1);
            if (w0 == "insert" && Find(t, "exec") > 0 || Find(t, "execute") > 0 && w0 == "insert")
                return InsertExec(t);
            if (w0 == "backup")
                return Backup(t);
            if (w0 == "restore")
                return Restore(t);
            if (two == "create table")
                return CreateTable(t);
            if (two == "alter table")
                return AlterTable(t);
            if (two == "drop index")
                return Sqlite(new List<Tok> { t[0], t[1], t.Count > 4 && t[3].Is(".") ? t[4] : t[2] }, prm);
            if (two == "create trigger")
                return Sqlite(Trigger(t), prm, false);
            // TRUNCATE TABLE becomes a plain delete. SQL Server resets the identity seed, but here
            // an autoincrement column keeps counting from its last value.
            if (two == "truncate table")
                return Sqlite(SqlText.Lex("delete from").Concat(t.Skip(2)).ToList(), prm);

            return Sqlite(t, prm);
        }

        #region Базы данных и транзакции

        private Result Use(string name)
        {
            var db = Catalog.RequireDatabase(name);
            if (!Catalog.HasAccess(Login, db))
                throw new SqlError(916, string.Format("The server principal \"{0}\" is not able to access the database \"{1}\" under the current security context.", Login, db[0]), 14);
            Database = db[0];
            Connection(Database, false);
            if (_tranCount == 0)
                CloseIdle();
            return new Result { NewDatabase = db[0] };
        }

        private Result DropDatabase(string name)
        {
            var db = Catalog.RequireDatabase(name);
            if (_server.SessionsUsing(db[0], this))
                throw new SqlError(3702, string.Format("Cannot drop database \"{0}\" because it is currently in use.", db[0]));
            // SQL Server refuses with error 3702 to drop the database the session itself is using.
            // This stub instead moves the session to master and drops the database.
            if (Uses(db[0]))
                Database = "master";
            Close(db[0]);
            Catalog.DropDatabase(db[0]);
            return new Result();
        }

        private Result Transaction(string verb, string name)
        {
            if (verb == "begin")
            {
                if (_tranCount++ == 0)
                    _tranName = name;
                Connection(Database);
            }
            else if (verb == "commit")
            {
                if (_tranCount == 0)
                    throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (--_tranCount == 0)
                    EndTransactions(true);
            }
            else if (verb == "rollback")
            {
                if (_tranCount == 0)
                    throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (name != null && !string.Equals(name, _tranName, StringComparison.OrdinalIgnoreCase))
                    throw new SqlError(6401, string.Format("Cannot roll back {0}. No transaction or savepoint of that name was found.", name));
                EndTransactions(false);
            }
            // SAVE TRANSACTION reaches here and does nothing, unlike SQL Server, which records a
            // savepoint. A later ROLLBACK naming that savepoint then fails with 6401, and a
            // ROLLBACK naming the outer transaction ends everything.
            return new Result();
        }

        private Result Backup(List<Tok> t)
        {
            var db = Catalog.RequireDatabase(t[2].T);
            var path = After(t, "disk");
            // SQL Server by default appends a new backup set to an existing backup file. This stub
            // deletes the file, so each backup replaces the previous one.
            File.Delete(path);
            using (var c = Catalog.Open(db[1]))
                Run(c, "vacuum into " + SqlText.Literal(path));
            using (var c = Catalog.Open(path))
                Run(c, "create table backup_info (name text); insert into backup_info values (@p0);", db[0]);
            return new Result();
        }

        private static string BackupName(string path)
        {
            if (!File.Exists(path))
                throw new SqlError(3201, string.Format("Cannot open backup device '{0}'. Operating system error 2(The system cannot find the file specified.).", path));
            using (var c = Catalog.Open(path))
                return (string)Catalog.Rows(c, "select name from backup_info")[0][0];
        }

        private Result Restore(List<Tok> t)
        {
            var path = After(t, "disk");
            var name = BackupName(path);
            if (Word(t, 1) == "filelistonly")
            {
                var file = (Catalog.Database(name) ?? new[] { name, name + ".sqlite" })[1];
                // RESTORE FILELISTONLY in SQL Server returns many more columns. This stub gives
                // only these five, and the log row's size is always 0.
                return new Result
                {
                    Names = new[] { "LogicalName", "PhysicalName", "Type", "FileGroupName", "Size" },
                    Types = new[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(long) },
                    Rows = new List<object[]>
                    {
                        new object[] { name, file, "D", "PRIMARY", new FileInfo(path).Length },
                        new object[] { name + "_log", file + ".ldf", "L", DBNull.Value, 0L }
                    }
                };
            }

            var target = t[2].T;
            if (_server.SessionsUsing(target, this) || Uses(target))
                throw new SqlError(3101, "Exclusive access could not be obtained because the database is in use.");
            var db = Catalog.Database(target) ?? Catalog.CreateDatabase(target, Login);
            Close(db[0]);
            File.Copy(path, db[1], true);
            using (var c = Catalog.Open(db[1]))
                Run(c, "drop table backup_info");
            return new Result();
        }

        #endregion

        #region Процедуры

        private Result Procedure(List<Tok> t, int at)
        {
            var name = t[at].T.ToLowerInvariant();
            var args = new Dictionary<string, string>();
            var position = 0;
            foreach (var item in SplitArgs(t, at + 1))
            {
                if (item.Count >= 3 && item[0].T.StartsWith("@", StringComparison.Ordinal) && item[1].Is("="))
                    args[item[0].T.Substring(1).ToLowerInvariant()] = item[2].T;
                else if (item.Count > 0)
                    args[(position++).ToString(CultureInfo.InvariantCulture)] = item[0].T;
            }
            Func<string, int, string> arg = (key, pos) =>
            {
                string v;
                return args.TryGetValue(key, out v) || args.TryGetValue(pos.ToString(CultureInfo.InvariantCulture), out v) ? v : null;
            };

            switch (name)
            {
                case "sp_who":
                    return Who();
                case "sp_addrolemember":
                    Catalog.AddRoleMember(Database, arg("rolename", 0), arg("membername", 1));
                    return new Result();
                case "sp_rename":
                    var obj = arg("objname", 0);
                    var newName = arg("newname", 1);
                    var dot = obj.LastIndexOf('.');
                    var sql = string.Equals(arg("objtype", 2), "column", StringComparison.OrdinalIgnoreCase) && dot > 0
                        ? string.Format("alter table {0} rename column {1} to {2}", SqlText.Quote(obj.Substring(0, dot)), SqlText.Quote(obj.Substring(dot + 1)), SqlText.Quote(newName))
                        : string.Format("alter table {0} rename to {1}", SqlText.Quote(obj), SqlText.Quote(newName));
                    using (var cmd = new SqliteCommand(sql, Connection(Database)))
                        cmd.ExecuteNonQuery();
                    return new Result();
                // Only sp_who, sp_addrolemember and sp_rename exist here. Every other procedure
                // name gives error 2812, whereas SQL Server would run any system or user procedure
                // that exists.
                default:
                    throw new SqlError(2812, string.Format("Could not find stored procedure '{0}'.", t[at].T));
            }
        }

        private static List<List<Tok>> SplitArgs(List<Tok> t, int from)
        {
            var res = new List<List<Tok>> { new List<Tok>() };
            for (var i = from; i < t.Count; i++)
            {
                if (t[i].Is(","))
                    res.Add(new List<Tok>());
                else
                    res[res.Count - 1].Add(t[i]);
            }
            return res;
        }

        private Result Who()
        {
            return new Result
            {
                Names = new[] { "spid", "ecid", "status", "loginame", "hostname", "blk", "dbname", "cmd", "request_id" },
                Types = new[] { typeof(short), typeof(short), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int) },
                Rows = _server.AllSessions().Select(s => new object[] { (short)s.Spid, (short)0, s == this ? "runnable" : "sleeping", s.Login, s.Host, "0", s.Database, s == this ? "SELECT" : "AWAITING COMMAND", 0 }).ToList()
            };
        }

        private Result InsertExec(List<Tok> t)
        {
            var exec = Math.Max(Find(t, "exec"), Find(t, "execute"));
            var rows = Procedure(t, exec + 1);
            var target = SqlText.Join(t.Skip(2).Take(exec - 2));
            var c = Connection(Database);
            foreach (var row in rows.Rows)
            {
                var marks = string.Join(", ", row.Select((v, i) => "@p" + i));
                using (var cmd = Catalog.Command(c, string.Format("insert into {0} values ({1})", target, marks), row.Select(v => v is Guid ? v.ToString() : v).ToArray()))
                    cmd.ExecuteNonQuery();
            }
            return new Result { Count = rows.Rows.Count };
        }

        #endregion

        #region DDL

        /// <summary>
        /// Определение столбца T-SQL в виде SQLite: тип как есть (MAX — числом), строки и GUID — с COLLATE TCI,
        /// identity — как integer primary key autoincrement
        /// </summary>
        private static string Column(List<Tok> item, bool identityKey, bool forAdd)
        {
            var type = item[1].T;
            var i = 2;
            if (i < item.Count && item[i].Is("("))
            {
                var close = item.FindIndex(i, x => x.Is(")"));
                type += "(" + string.Join(",", item.Skip(i + 1).Take(close - i - 1).Where(x => !x.Is(",")).Select(x => x.Is("max") ? "2147483647" : x.T)) + ")";
                i = close + 1;
            }

            var rest = new List<string>();
            var notNull = false;
            var hasDefault = false;
            for (; i < item.Count; i++)
            {
                if (item[i].Is("not") && i + 1 < item.Count && item[i + 1].Is("null"))
                {
                    notNull = true;
                    i++;
                }
                else if (item[i].Is("identity"))
                {
                    if (i + 1 < item.Count && item[i + 1].Is("("))
                        i = item.FindIndex(i, x => x.Is(")"));
                }
                else if (item[i].Is("default"))
                {
                    hasDefault = true;
                    var end = i + 1;
                    if (item[end].Is("("))
                    {
                        for (var depth = 0; end < item.Count; end++)
                        {
                            depth += item[end].Is("(") ? 1 : item[end].Is(")") ? -1 : 0;
                            if (depth == 0)
                                break;
                        }
                    }
                    rest.Add("default " + SqlText.Join(item.Skip(i + 1).Take(end - i)));
                    i = end;
                }
                else if (!item[i].Is("null"))
                    rest.Add(item[i].ToString());
            }

            // A NOT NULL column added by ALTER TABLE without a default is created nullable here.
            // SQL Server instead keeps the column NOT NULL and rejects the statement on a table
            // that already has rows.
            return item[0] + " " + type + (SqlText.IsTextDecl(type) ? " collate TCI" : string.Empty) +
                   (identityKey ? " primary key autoincrement" : string.Empty) +
                   (notNull && (!forAdd || hasDefault) ? " not null" : string.Empty) +
                   (rest.Count > 0 ? " " + string.Join(" ", rest) : string.Empty);
        }

        private static List<string> Names(List<Tok> item, int from)
        {
            int end;
            return SqlText.Items(item, item.FindIndex(from, x => x.Is("(")), out end).Select(x => x[0].T).ToList();
        }

        private Result CreateTable(List<Tok> t)
        {
            var table = t[2];
            var temp = table.T.StartsWith("#", StringComparison.Ordinal);
            int end;
            var items = SqlText.Items(t, 3, out end);
            var identity = items.FirstOrDefault(x => x.Count > 1 && !x[0].Is("constraint") && x.Any(y => y.Is("identity")));
            var keys = items.Where(x => x.Any(y => y.Is("primary"))).ToList();
            var identityKey = identity != null && (keys.Count == 0 || keys.Any(k => Names(k, 0).SequenceEqual(new[] { identity[0].T }, StringComparer.OrdinalIgnoreCase)));

            var defs = new List<string>();
            var indexes = new List<string>();
            foreach (var item in items)
            {
                var at = item[0].Is("constraint") ? 2 : 0;
                // Unique constraints become SQLite unique indexes, which let any number of rows
                // hold NULL in the key. SQL Server allows only one NULL per unique key.
                if (item[at].Is("unique") && !temp)
                    indexes.Add(string.Format("create unique index {0} on {1} ({2})", at == 2 ? item[1].ToString() : "u_" + Guid.NewGuid().ToString("N"), table, string.Join(", ", Names(item, at).Select(SqlText.Quote))));
                else if (item[at].Is("primary") && identityKey)
                    continue;
                else if (at == 2 || item[0].Is("primary") || item[0].Is("foreign") || item[0].Is("unique"))
                    defs.Add(Translate(item, null));
                else
                    defs.Add(Column(item, item == identity && identityKey, false));
            }

            var c = Connection(Database);
            Run(c, string.Format("create {0}table {1} ({2})", temp ? "temp " : string.Empty, table, string.Join(", ", defs)));
            foreach (var index in indexes)
                Run(c, index);
            return new Result();
        }

        private Result AlterTable(List<Tok> t)
        {
            var table = t[2];
            var i = 3;
            if (t[i].Is("with") || (t[i].Is("check") && !t[i + 1].Is("constraint")))
                i += t[i].Is("with") ? 2 : 1;
            var c = Connection(Database);
            var action = Word(t, i);
            var rest = t.Skip(i + 1).ToList();

            // CHECK and NOCHECK CONSTRAINT are accepted and do nothing, so the constraint stays
            // enforced. SQL Server enables or disables it.
            if ((action == "nocheck" || action == "check") && Word(t, i + 1) == "constraint")
                return new Result();

            if (action == "add" && rest[0].Is("constraint"))
            {
                int end;
                foreach (var item in SqlText.Items(SqlText.Lex("(" + SqlText.Join(rest) + ")"), 0, out end))
                {
                    if (!item[0].Is("constraint"))
                        throw new SqlError(156, string.Format("Incorrect syntax near the keyword '{0}'.", item[0]));
                    if (item[2].Is("unique") || item[2].Is("primary"))
                        Run(c, string.Format("create unique index {0} on {1} ({2})", item[1], table, string.Join(", ", Names(item, 2).Select(SqlText.Quote))));
                    else
                        EditTable(c, table.T, items => items.Add(SqlText.Lex(Translate(item, null))));
                }
            }
            else if (action == "add")
            {
                foreach (var item in SplitArgs(rest, 0))
                    Run(c, string.Format("alter table {0} add column {1}", table, Column(item, false, true)));
            }
            else if (action == "drop" && rest[0].Is("constraint"))
            {
                var name = rest[1].T;
                if (Catalog.Rows(c, "select name from sqlite_master where type='index' and name=@p0", name).Count > 0)
                    Run(c, "drop index " + SqlText.Quote(name));
                else
                    EditTable(c, table.T, items =>
                    {
                        if (items.RemoveAll(x => x.Count > 1 && x[0].Is("constraint") && string.Equals(x[1].T, name, StringComparison.OrdinalIgnoreCase)) == 0)
                            throw new SqlError(3728, string.Format("'{0}' is not a constraint.", name));
                    });
            }
            else if (action == "drop")
            {
                foreach (var item in SplitArgs(rest, rest[0].Is("column") ? 1 : 0))
                    Run(c, string.Format("alter table {0} drop column {1}", table, item[0]));
            }
            else if (action == "alter" && rest[0].Is("column"))
            {
                var def = rest.Skip(1).ToList();
                EditTable(c, table.T, items =>
                {
                    var old = items.FindIndex(x => x.Count > 0 && string.Equals(x[0].T, def[0].T, StringComparison.OrdinalIgnoreCase));
                    if (old < 0)
                        throw new SqlError(4924, string.Format("ALTER TABLE ALTER COLUMN failed because column '{0}' does not exist in table '{1}'.", def[0].T, table.T));
                    items[old] = SqlText.Lex(Column(def, items[old].Any(x => x.Is("autoincrement")), false));
                });
            }
            else
                throw new SqlError(102, string.Format("Incorrect syntax near '{0}'.", action));

            return new Result();
        }

        /// <summary>
        /// Меняет текст CREATE TABLE в схеме SQLite (SQLite не умеет alter column и add constraint)
        /// </summary>
        private static void EditTable(SqliteConnection c, string table, Action<List<List<Tok>>> edit)
        {
            var rows = Catalog.Rows(c, "select sql, name from sqlite_master where type='table' and name=@p0 collate nocase", table);
            if (rows.Count == 0)
                throw new SqlError(4902, string.Format("Cannot find the object \"{0}\" because it does not exist or you do not have permissions.", table));
            var toks = SqlText.Lex((string)rows[0][0]);
            var open = toks.FindIndex(x => x.Is("("));
            int end;
            var items = SqlText.Items(toks, open, out end);
            edit(items);
            var sql = SqlText.Join(toks.Take(open)) + " (" + string.Join(", ", items.Select(SqlText.Join)) + ")";
            Run(c, "PRAGMA writable_schema=ON");
            Run(c, "update sqlite_master set sql=@p0 where type='table' and name=@p1", sql, rows[0][1]);
            // Новая версия схемы заставляет соединения других сеансов перечитать её
            Run(c, "PRAGMA schema_version=" + (Convert.ToInt64(Catalog.Rows(c, "PRAGMA schema_version")[0][0]) + 1).ToString(CultureInfo.InvariantCulture));
            Run(c, "PRAGMA writable_schema=RESET");
        }

        /// <summary>
        /// create trigger T-SQL (after insert|update|delete, if update(col), inserted/deleted) в виде триггера SQLite на каждую строку
        /// </summary>
        private List<Tok> Trigger(List<Tok> t)
        {
            var on = Find(t, "on");
            var asAt = Find(t, "as");
            var timing = SqlText.Join(t.Skip(on + 2).Take(asAt - on - 2)).Replace(" ,", ",").Split(' ');
            var columns = new List<string>();
            var body = asAt + 1;
            if (t[body].Is("if"))
            {
                for (body++; body < t.Count && (t[body].Is("update") || t[body].Is("or")); body++)
                {
                    if (t[body].Is("update"))
                    {
                        columns.Add(t[body + 2].ToString());
                        body += 3;
                    }
                }
            }
            var last = t.Count;
            if (t[body].Is("begin") && t[t.Count - 1].Is("end"))
            {
                body++;
                last--;
            }

            var statements = SqlText.Split(t.Skip(body).Take(last - body).ToList()).Select(s =>
            {
                for (var i = 0; i + 1 < s.Count; i++)
                {
                    if (!s[i].Is("from") || !(s[i + 1].Is("inserted") || s[i + 1].Is("deleted")))
                        continue;
                    var prefix = s[i + 1].Is("inserted") ? "NEW." : "OLD.";
                    var depth = 0;
                    for (var j = i - 1; j >= 0 && !(depth == 0 && s[j].Is("select")); j--)
                    {
                        depth += s[j].Is(")") ? 1 : s[j].Is("(") ? -1 : 0;
                        if (s[j].IsName && !s[j].Is("as") && !s[j].Is("distinct") && j > 0 && !s[j + 1].Is("(") && !s[j - 1].Is(".") && !s[j + 1].Is(".") && !s[j - 1].Is("as"))
                            s[j] = new Tok('w', prefix + s[j]);
                    }
                    s.RemoveRange(i, 2);
                }
                return Translate(s, null) + ";";
            });

            // SQL Server fires a trigger once per statement, with all affected rows in inserted
            // and deleted. Here the trigger fires once per row, reading those tables as NEW and
            // OLD, so a body that aggregates over inserted sees one row at a time.
            return SqlText.Lex(string.Format("create trigger {0} {1} {2}{3} on {4} for each row begin {5} end", t[2], timing[0].Equals("for", StringComparison.OrdinalIgnoreCase) ? "after" : timing[0],
                string.Join(" ", timing.Skip(1)),
                columns.Count > 0 ? " of " + string.Join(", ", columns) : string.Empty, t[on + 1], string.Join(" ", statements)));
        }

        #endregion

        #region Выполнение на SQLite

        /// <summary>
        /// Перевод T-SQL в текст SQLite: N'..', + на строках, suser_name(), DB_ID(..), @@TRANCOUNT, имена dbo. и системные таблицы
        /// </summary>
        private string Translate(List<Tok> t, List<string> pseudo)
        {
            var res = new List<Tok>();
            for (var i = 0; i < t.Count; i++)
            {
                var tok = t[i];
                var w = tok.K == 'w' ? tok.T.ToLowerInvariant() : null;
                var call = i + 1 < t.Count && t[i + 1].Is("(");
                if (w == "@@trancount")
                    res.Add(new Tok('n', _tranCount.ToString(CultureInfo.InvariantCulture)));
                else if (w == "@@spid")
                    res.Add(new Tok('n', Spid.ToString(CultureInfo.InvariantCulture)));
                else if ((w == "suser_name" || w == "suser_sname" || w == "db_name" || w == "getdate") && call && i + 2 < t.Count && t[i + 2].Is(")"))
                {
                    // GETDATE() becomes a text constant of local time to the second, fixed when
                    // the statement is translated. SQL Server returns a datetime value with
                    // fractions of a second, evaluated when the statement runs.
                    res.Add(new Tok('s', w == "db_name" ? Database : w == "getdate" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : Login));
                    i += 2;
                }
                else if (w == "db_id" && call)
                {
                    var close = t.FindIndex(i, x => x.Is(")"));
                    var db = close == i + 2 ? null : Catalog.Database(t[i + 2].T);
                    res.Add(close == i + 2 ? new Tok('n', Catalog.Database(Database)[2]) : db == null ? new Tok('w', "NULL") : new Tok('n', db[2]));
                    i = close;
                }
                else if ((w == "count_big" || w == "isnull" || w == "len") && call)
                    res.Add(new Tok('w', w == "count_big" ? "count" : w == "isnull" ? "ifnull" : "length"));
                else if (tok.Is("+") && ((i > 0 && t[i - 1].K == 's') || (i + 1 < t.Count && t[i + 1].K == 's')))
                    res.Add(new Tok('p', "||"));
                else if (tok.IsName && pseudo != null && (i + 1 < t.Count && t[i + 1].Is(".") || w == "sysobjects"))
                {
                    var parts = new List<string> { tok.T.ToLowerInvariant() };
                    var j = i;
                    while (j + 1 < t.Count && t[j + 1].Is("."))
                    {
                        j++;
                        if (j + 1 < t.Count && t[j + 1].IsName)
                            parts.Add(t[++j].T.ToLowerInvariant());
                    }
                    var name = parts[parts.Count - 1];
                    var prefix = parts.Take(parts.Count - 1).ToList();
                    if (_pseudoTables.Contains(name) && prefix.All(p => p == "sys" || p == "master" || p == "dbo"))
                    {
                        pseudo.Add(name);
                        res.Add(new Tok('w', "temp.pt_" + name));
                        i = j;
                    }
                    else if (prefix.Count > 0 && prefix.All(p => p == "dbo" || p == Database.ToLowerInvariant()))
                    {
                        res.Add(t[j]);
                        i = j;
                    }
                    else
                        res.Add(tok);
                }
                else
                    res.Add(tok);
            }
            return SqlText.Join(res);
        }

        /// <summary>
        /// Наполняет временную таблицу, которая стоит на месте системного представления SQL Server
        /// </summary>
        private void Refresh(SqliteConnection c, string name)
        {
            string columns;
            IEnumerable<object[]> rows;
            switch (name)
            {
                case "sysprocesses":
                    columns = "spid smallint, dbid smallint, loginame nvarchar(128) collate TCI, hostname nvarchar(128) collate TCI, program_name nvarchar(128) collate TCI, status nvarchar(30) collate TCI, cmd nvarchar(32) collate TCI";
                    rows = _server.AllSessions().Select(s => new object[] { s.Spid, (Catalog.Database(s.Database) ?? new[] { "", "", "0" })[2], s.Login, s.Host, s.Program, s == this ? "runnable" : "sleeping", s == this ? "SELECT" : "AWAITING COMMAND" });
                    break;
                case "syslogins":
                case "sql_logins":
                    columns = "name nvarchar(128) collate TCI, loginname nvarchar(128) collate TCI, sysadmin int, createdate datetime";
                    rows = Catalog.Rows("select name, name, sysadmin, created from logins");
                    break;
                case "master_files":
                    columns = "database_id int, file_id int, type tinyint, type_desc nvarchar(60), name nvarchar(128) collate TCI, physical_name nvarchar(260)";
                    rows = Catalog.Rows("select id, 1, 0, 'ROWS', name, file from dbs union all select id, 2, 1, 'LOG', name || '_log', file || '.ldf' from dbs");
                    break;
                case "databases":
                case "sysdatabases":
                    columns = "name nvarchar(128) collate TCI, database_id int, dbid int";
                    rows = Catalog.Rows("select name, id, id from dbs");
                    break;
                default:
                    columns = "name nvarchar(128) collate TCI, id int, xtype nvarchar(2) collate TCI, type nvarchar(2) collate TCI";
                    rows = Catalog.Rows(c, "select name, rowid, case type when 'table' then 'U' when 'view' then 'V' when 'trigger' then 'TR' else 'UQ' end from main.sqlite_master where name not like 'sqlite%' and (type <> 'index' or sql like 'create unique%')")
                        .Select(r => new[] { r[0], r[1], r[2], r[2] });
                    break;
            }
            Run(c, string.Format("create temp table if not exists pt_{0} ({1}); delete from temp.pt_{0};", name, columns));
            foreach (var row in rows)
                Run(c, string.Format("insert into temp.pt_{0} values ({1})", name, string.Join(", ", row.Select((v, i) => "@p" + i))), row);
        }

        private Result Sqlite(List<Tok> t, IDictionary<string, object> prm, bool translate = true)
        {
            var pseudo = new List<string>();
            var sql = translate ? Translate(t, pseudo) : SqlText.Join(t);
            var c = Connection(Database);
            foreach (var name in pseudo.Distinct())
                Refresh(c, name);

            using (var cmd = new SqliteCommand(sql, c))
            {
                if (prm != null)
                {
                    foreach (var p in prm.Where(p => Regex.IsMatch(sql, Regex.Escape(p.Key) + @"\b", RegexOptions.IgnoreCase)))
                        cmd.Parameters.Add(new SqliteParameter(p.Key, p.Value is Guid || p.Value is DateTime ? SqlText.Convert(p.Value, typeof(string), null) : p.Value is bool ? ((bool)p.Value ? 1 : 0) : p.Value));
                }
                using (var r = cmd.ExecuteReader())
                {
                    var w0 = Word(t, 0);
                    if (r.FieldCount == 0)
                        return new Result { Count = w0 == "insert" || w0 == "update" || w0 == "delete" ? r.RecordsAffected : -1 };

                    var res = new Result { Names = new string[r.FieldCount], Types = new Type[r.FieldCount], Rows = new List<object[]>() };
                    var decls = new string[r.FieldCount];
                    for (var i = 0; i < r.FieldCount; i++)
                    {
                        res.Names[i] = r.GetName(i);
                        decls[i] = r.GetDataTypeName(i);
                        var m = _aggregateName.Match(res.Names[i]);
                        if (string.IsNullOrEmpty(decls[i]) && m.Success)
                            decls[i] = DeclOf(c, t, m.Groups[2].Value);
                        if (string.IsNullOrEmpty(r.GetDataTypeName(i)) && !_plainName.IsMatch(res.Names[i]))
                            res.Names[i] = string.Empty;
                        res.Types[i] = SqlText.TypeOfDecl(decls[i]);
                    }
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        for (var i = 0; i < row.Length; i++)
                        {
                            object v;
                            try
                            {
                                v = r.GetValue(i);
                            }
                            catch (FormatException)
                            {
                                throw new SqlError(245, string.Format("Conversion failed when converting a value of column '{0}' to data type {1}.", res.Names[i], decls[i]));
                            }
                            row[i] = SqlText.Convert(v, res.Types[i], decls[i]);
                            if (res.Types[i] == null && !(row[i] is DBNull))
                                res.Types[i] = row[i].GetType();
                        }
                        res.Rows.Add(row);
                    }
                    res.Count = res.Rows.Count;
                    return res;
                }
            }
        }

        /// <summary>
        /// Объявленный тип столбца таблицы, названной после from (для max/min)
        /// </summary>
        private static string DeclOf(SqliteConnection c, List<Tok> t, string column)
        {
            var from = Find(t, "from");
            if (from < 0 || from + 1 >= t.Count)
                return null;
            var table = t[from + 1].T;
            return Catalog.Rows(c, "select type from pragma_table_info(@p0) where name=@p1 collate nocase", table, column).Select(r => r[0] as string).FirstOrDefault();
        }

        private static SqlError Map(SqliteException e)
        {
            var lines = e.Message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            var msg = lines[lines.Length - 1];
            Func<string, string> tail = prefix => msg.Substring(msg.IndexOf(prefix, StringComparison.Ordinal) + prefix.Length).Trim();

            if (msg.Contains("UNIQUE constraint failed:"))
            {
                var cols = tail("UNIQUE constraint failed:");
                // Every unique violation gets error 2627 with table and column names. SQL Server
                // gives 2601 for a unique index and shows the constraint or index name and the
                // duplicate key values.
                return new SqlError(2627, string.Format("Violation of UNIQUE KEY constraint. Cannot insert duplicate key in object 'dbo.{0}'. The duplicate key is in ({1}).", cols.Split('.')[0], cols), 14);
            }
            if (msg.Contains("NOT NULL constraint failed:"))
            {
                var col = tail("NOT NULL constraint failed:").Split('.');
                return new SqlError(515, string.Format("Cannot insert the value NULL into column '{0}', table '{1}'; column does not allow nulls.", col[col.Length - 1], col[0]));
            }
            if (msg.Contains("FOREIGN KEY constraint failed"))
                return new SqlError(547, "The statement conflicted with a FOREIGN KEY constraint.");
            if (msg.Contains("no such table:"))
                return new SqlError(208, string.Format("Invalid object name '{0}'.", tail("no such table:")));
            if (msg.Contains("no such column:"))
                return new SqlError(207, string.Format("Invalid column name '{0}'.", tail("no such column:")));
            if (msg.Contains("already exists"))
                return new SqlError(2714, string.Format("There is already an object named '{0}' in the database.", msg.Split(' ')[1].Trim('"')));
            if (msg.Contains("syntax error"))
                return new SqlError(102, string.Format("Incorrect syntax: {0}.", msg));
            return new SqlError(50000, msg);
        }

        #endregion
    }
}
