/*
 * Opens SQL Server connections for a provider subclass, using either a SQL login or Windows
 * integrated security, and builds parameterized SqlCommands. A login runs the before hook, builds
 * a connection string, stores the credentials and settings, and opens the connection under
 * ConnectionCloseLocker. When multiple connections are disallowed, it then checks for other
 * sessions of the same login, and finally runs the after hook. A relogin replays the stored data
 * source, user, password, authentication type and multiconnect flag.
 */
using System;
using FENVINEX.Basement;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;

namespace FENVINEX.DBMS
{
    public abstract class TransactSQLProvider : SQLProvider
    {
        protected TransactSQLProvider()
        {
        }

        /// <summary>
        /// Returning false skips the whole login silently, leaving the current connection and
        /// stored settings as they were.
        /// </summary>
        protected virtual bool DBMSBeforeLogin(string dataSource, string user, string password, AuthenticationType authenticationType)
        {
            return true;
        }

        protected virtual void DBMSAfterLogin(string dataSource, string user, string password, AuthenticationType authenticationType) { }

        protected void DBMSLogin(string dataSource, bool allowMulticonnect)
        {
            DBMSLogin(dataSource, string.Empty, string.Empty, AuthenticationType.WindowsIntegrated, allowMulticonnect);
        }

        protected void DBMSLogin(string dataSource, string user, string password, bool allowMulticonnect)
        {
            DBMSLogin(dataSource, user, password, AuthenticationType.DBMS, allowMulticonnect);
        }

        private void DBMSLogin(string dataSource, string user, string password, AuthenticationType authenticationType, bool allowMulticonnect)
        {

            if (!DBMSBeforeLogin(dataSource, user, password, authenticationType))
                return;

            lock(ConnectionCloseLocker)
            {
                // Marked closed before the connection is replaced, and it stays closed if Open
                // throws, because the reset to false further down is only reached after a
                // successful open.
                ConnectionClosed = true;

                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                // A null data source is passed on as an empty string.
                builder.DataSource = dataSource ?? string.Empty;

                switch (authenticationType)
                {
                    case AuthenticationType.DBMS:
                        builder.UserID = user ?? string.Empty;
                        builder.Password = password ?? string.Empty;
                        this.Connection = new SqlConnection(builder.ConnectionString);
                        SetUser(user);
                        Password = password;
                        break;
                    case AuthenticationType.WindowsIntegrated:
                        builder.IntegratedSecurity = true;
                        this.Connection = new SqlConnection(builder.ConnectionString);
                        // Integrated logins store an empty user and password, so a relogin replays
                        // integrated security with no credentials.
                        SetUser(string.Empty);
                        Password = string.Empty;
                        break;
                }

                SetDataSource(dataSource);
                SetAuthenticationType(authenticationType);
                AllowMulticonnect = allowMulticonnect;
                try
                {
                    Connection.Open();
                }
                catch
                {
                    // A refused connection is dropped at once, so that the finalizer of this instance
                    // cannot later mark the shared (static) state closed under another open provider.
                    Connection.Dispose();
                    Connection = null;
                    throw;
                }
                ConnectionClosed = false;
            }

            // This session check runs after the lock is released.
            if (!allowMulticonnect)
            {

                NamedValuesArray s = new NamedValuesArray();
                s.AddValue("loginame", GetConnectedUser());
                // Counts rows in sys.sysprocesses whose loginame equals the connected user. For
                // example, a count of 2 means another session with this login exists, so this
                // connection is dropped and the login fails.
                object count = DBMSAggregateFunction(SQLProvider.AggregateFunction.Count, "sys.sysprocesses", "loginame", s);
                if (count != null)
                {
                    if ((int)count > 1) // Singleuser mode
                    {
                        DBMSDisconnect();
                        throw new DBLoginsCountExceededException(GetConnectedUser(), null);
                    }
                }
                else
                {
                    // A null count is accepted only if the connection has meanwhile been marked
                    // closed.
                    Assert.FailIfNot(ConnectionClosed);
                }
            }

            DBMSAfterLogin(dataSource, user, password, authenticationType);
        }

        protected override void DBMSRelogin()
        {
            DBMSLogin(GetConnectedDataSource(), GetConnectedUser(), Password, GetAuthenticationType(), AllowMulticonnect);
        }

        protected override IDbCommand QueryBaseDBMSDependent(string query, object[] paramsForQuery)
        {
            // The command is bound to whatever connection is current at the time of the call.
            SqlCommand cmd = new SqlCommand(query, Connection as SqlConnection);

            if (paramsForQuery != null)
            {
                for (int i = 0; i < paramsForQuery.Length; i++)
                {
                    // Names follow the array index, so the query text must refer to
                    // paramsForQuery[0] as @param0, paramsForQuery[1] as @param1, and so on. The
                    // invariant culture keeps the digits plain.
                    cmd.Parameters.AddWithValue("@param" + i.ToString(CultureInfo.InvariantCulture), paramsForQuery[i]);
                }
            }

            return cmd;
        }
    }
}
