// SQL Server stand-in for tests and the program's start: the master catalog (logins, databases, users, roles) in master.db.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// Каталог сервера: учётные записи, базы данных (по файлу SQLite на каждую), пользователи баз и члены ролей
    /// </summary>
    internal sealed class Catalog : IDisposable
    {
        public static readonly string[] DatabaseRoles = { "db_owner", "db_accessadmin", "db_securityadmin", "db_ddladmin", "db_backupoperator", "db_datareader", "db_datawriter", "db_denydatareader", "db_denydatawriter" };
        public static readonly string[] ServerRoles = { "sysadmin", "serveradmin", "setupadmin", "securityadmin", "processadmin", "dbcreator", "diskadmin", "bulkadmin" };

        private readonly SqliteConnection _db;
        private readonly string _folder;

        public Catalog(string folder, string login, string password)
        {
            _folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(_folder);
            _db = Open(MasterFile);
            Exec(@"create table if not exists logins (name text collate TCI primary key, password text, sysadmin integer, created datetime);
                   create table if not exists dbs (id integer primary key autoincrement, name text collate TCI unique, file text, owner text collate TCI);
                   create table if not exists users (db text collate TCI, name text collate TCI, login text collate TCI);
                   create table if not exists members (db text collate TCI, role text collate TCI, member text collate TCI);");
            Exec("insert or ignore into dbs (id, name, file, owner) values (1, 'master', @p0, @p1)", MasterFile, login);
            // On every start this sets the given login's password and sysadmin flag, or creates
            // the login if it is missing, so this login's state on restart always follows the
            // constructor arguments; SQL Server does nothing like this at startup and keeps logins
            // as they were.
            if (Exec("update logins set password=@p1, sysadmin=1 where name=@p0", login, password) == 0)
                CreateLogin(login, password, true);
        }

        public string MasterFile
        {
            get { return Path.Combine(_folder, "master.db"); }
        }

        public static SqliteConnection Open(string file)
        {
            var c = new SqliteConnection("Data Source=" + file + ";Version=3;Pooling=False;Default Timeout=30");
            c.Open();
            using (var cmd = new SqliteCommand("PRAGMA foreign_keys=ON;", c))
                cmd.ExecuteNonQuery();
            return c;
        }

        public int Exec(string sql, params object[] args)
        {
            lock (_db)
                using (var cmd = Command(_db, sql, args))
                    return cmd.ExecuteNonQuery();
        }

        public List<object[]> Rows(string sql, params object[] args)
        {
            lock (_db)
                return Rows(_db, sql, args);
        }

        public object Scalar(string sql, params object[] args)
        {
            var rows = Rows(sql, args);
            return rows.Count == 0 ? null : rows[0][0];
        }

        public static SqliteCommand Command(SqliteConnection c, string sql, object[] args)
        {
            var cmd = new SqliteCommand(sql, c);
            for (var i = 0; i < args.Length; i++)
                cmd.Parameters.Add(new SqliteParameter("@p" + i, args[i] ?? DBNull.Value));
            return cmd;
        }

        public static List<object[]> Rows(SqliteConnection c, string sql, params object[] args)
        {
            var res = new List<object[]>();
            using (var cmd = Command(c, sql, args))
            using (var r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    r.GetValues(row);
                    res.Add(row);
                }
            }
            return res;
        }

        #region Учётные записи

        public string CheckLogin(string name, string password)
        {
            var row = Rows("select name, password from logins where name=@p0", name).FirstOrDefault();
            return row != null && (string)row[1] == password ? (string)row[0] : null;
        }

        public void CreateLogin(string name, string password, bool sysadmin)
        {
            if (Scalar("select name from logins where name=@p0", name) != null)
                throw new SqlError(15025, string.Format("The server principal '{0}' already exists.", name));
            Exec("insert into logins values (@p0, @p1, @p2, @p3)", name, password, sysadmin ? 1 : 0, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        public bool IsSysadmin(string login)
        {
            return Convert.ToInt64(Scalar("select sysadmin from logins where name=@p0", login) ?? 0L) != 0;
        }

        public bool InServerRole(string login, string role)
        {
            return IsSysadmin(login) || Scalar("select member from members where db='' and role=@p0 and member=@p1", role, login) != null;
        }

        public void RenameLogin(string name, string newName)
        {
            if (Exec("update logins set name=@p1 where name=@p0", name, newName) == 0)
                throw new SqlError(15151, string.Format("Cannot alter the login '{0}', because it does not exist or you do not have permission.", name));
            Exec("update users set login=@p1 where login=@p0", name, newName);
            Exec("update members set member=@p1 where db='' and member=@p0", name, newName);
        }

        #endregion

        #region Базы данных

        /// <summary>
        /// Имя базы в каталоге и путь к её файлу; null, если базы нет
        /// </summary>
        public string[] Database(string name)
        {
            var row = Rows("select name, file, id, owner from dbs where name=@p0", name).FirstOrDefault();
            return row == null ? null : new[] { (string)row[0], (string)row[1], row[2].ToString(), row[3] as string };
        }

        public string[] RequireDatabase(string name)
        {
            var db = Database(name);
            if (db == null)
                throw new SqlError(911, string.Format("Database '{0}' does not exist. Make sure that the name is entered correctly.", name));
            return db;
        }

        public string[] CreateDatabase(string name, string owner)
        {
            if (Database(name) != null)
                throw new SqlError(1801, string.Format("Database '{0}' already exists. Choose a different database name.", name));
            Exec("insert into dbs (name, file, owner) values (@p0, '', @p1)", name, owner);
            var id = Scalar("select id from dbs where name=@p0", name);
            var safe = new string(name.Select(c => char.IsLetterOrDigit(c) || c == '_' || c == '-' ? c : '_').ToArray());
            var file = Path.Combine(_folder, safe + "_" + id + ".sqlite");
            File.Delete(file);
            Exec("update dbs set file=@p1 where name=@p0", name, file);
            Open(file).Dispose();
            return Database(name);
        }

        public void DropDatabase(string name)
        {
            var db = Database(name);
            if (db == null || db[2] == "1")
                throw new SqlError(3701, string.Format("Cannot drop the database '{0}', because it does not exist or you do not have permission.", name));
            Exec("delete from dbs where name=@p0", name);
            Exec("delete from users where db=@p0", name);
            Exec("delete from members where db=@p0", name);
            File.Delete(db[1]);
        }

        /// <summary>
        /// Может ли учётная запись войти в базу: sysadmin, владелец, master или есть пользователь базы
        /// </summary>
        public bool HasAccess(string login, string[] db)
        {
            return db[2] == "1" || IsSysadmin(login) || string.Equals(db[3], login, StringComparison.OrdinalIgnoreCase) ||
                   Scalar("select name from users where db=@p0 and login=@p1", db[0], login) != null;
        }

        #endregion

        #region Пользователи баз и роли

        /// <summary>
        /// Unlike SQL Server, which rejects a second user for a login that already has one in the
        /// same database (error 15063), this stub checks only the user name and that the login
        /// exists, so one login can get several users in one database.
        /// </summary>
        public void CreateUser(string db, string name, string login)
        {
            if (Scalar("select name from users where db=@p0 and name=@p1", db, name) != null)
                throw new SqlError(15023, string.Format("User, group, or role '{0}' already exists in the current database.", name));
            if (Scalar("select name from logins where name=@p0", login) == null)
                throw new SqlError(15007, string.Format("'{0}' is not a valid login or you do not have permission.", login));
            Exec("insert into users values (@p0, @p1, @p2)", db, name, login);
        }

        public void RenameUser(string db, string name, string newName)
        {
            if (Exec("update users set name=@p2 where db=@p0 and name=@p1", db, name, newName) == 0)
                throw new SqlError(15151, string.Format("Cannot alter the user '{0}', because it does not exist or you do not have permission.", name));
            Exec("update members set member=@p2 where db=@p0 and member=@p1", db, name, newName);
        }

        public void DropUser(string db, string name)
        {
            if (Exec("delete from users where db=@p0 and name=@p1", db, name) == 0)
                throw new SqlError(15151, string.Format("Cannot drop the user '{0}', because it does not exist or you do not have permission.", name));
            Exec("delete from members where db=@p0 and member=@p1", db, name);
        }

        public void AddRoleMember(string db, string role, string member)
        {
            var server = ServerRoles.Contains(role, StringComparer.OrdinalIgnoreCase);
            if (!server && !DatabaseRoles.Contains(role, StringComparer.OrdinalIgnoreCase))
                throw new SqlError(15014, string.Format("The role '{0}' does not exist in the current database.", role));
            if (server)
            {
                // Серверная роль относится к учётной записи; пользователь базы заменяется своей учётной записью
                member = Scalar("select login from users where db=@p0 and name=@p1", db, member) as string ?? member;
                if (Scalar("select name from logins where name=@p0", member) == null)
                    throw new SqlError(15007, string.Format("'{0}' is not a valid login or you do not have permission.", member));
                if (string.Equals(role, "sysadmin", StringComparison.OrdinalIgnoreCase))
                    Exec("update logins set sysadmin=1 where name=@p0", member);
                db = string.Empty;
            }
            else if (Scalar("select name from users where db=@p0 and name=@p1", db, member) == null)
                throw new SqlError(15410, string.Format("User or role '{0}' does not exist in this database.", member));
            if (Scalar("select member from members where db=@p0 and role=@p1 and member=@p2", db, role, member) == null)
                Exec("insert into members values (@p0, @p1, @p2)", db, role, member);
        }

        #endregion

        public void Dispose()
        {
            lock (_db)
                _db.Dispose();
        }
    }
}
