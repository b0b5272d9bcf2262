using System.Data;
using System.Data.OleDb;
using System.Globalization;

namespace FENVINEX.DBMS
{
    /// <summary>
    /// Представляет реализацию абстрактного класса SQLProvider для RDBMS MS Access 97 - 2003
    /// </summary>
    /// <remarks>
    /// <para>
    /// Для работы с файлами MS Access 97 - 2003 используется OleDb провайдер.
    /// </para>
    /// <para>
    /// .NET-provider: OleDb.
    /// </para>
    /// </remarks>
    public abstract class JetSQLProvider : SQLProvider
    {
        /// <summary>
        /// Инициализирует новый экземпляр объекта <see cref="JetSQLProvider"/>
        /// </summary>
        protected JetSQLProvider()
        {
        }

        #region Override methods

        /// <summary>
        /// Инвокатор события "DBMSBeforeLogin"
        /// </summary>
        /// <param name="dataSource">Путь к файлу *.mdb</param>
        /// <returns>
        /// Возвращает true, если подключение разрешено, в противном случае - false
        /// </returns>
        protected virtual bool DBMSBeforeLogin(string dataSource)
        {
            return true;
        }

        /// <summary>
        /// Инвокатор события "DBMSAfterLogin"
        /// </summary>
        /// <param name="dataSource">Путь к файлу *.mdb</param>
        protected virtual void DBMSAfterLogin(string dataSource)
        {
        }

        /// <summary>
        /// Создает подключение к источнику
        /// </summary>
        public void DBMSLogin(string dataSource)
        {
            // If DBMSBeforeLogin returns false, the current Connection and data source stay as
            // they were.
            if (!DBMSBeforeLogin(dataSource))
                return;

            // Holding ConnectionCloseLocker keeps ConnectionClosed true while the old Connection
            // is being replaced and opened.
            lock (ConnectionCloseLocker)
            {
                ConnectionClosed = true;
                Connection = new OleDbConnection(
                    string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=True", dataSource));
                SetDataSource(dataSource);
                AllowMulticonnect = true;
                Connection.Open();
                // This line is reached only if Open succeeds; when Open throws, ConnectionClosed
                // stays true and DBMSAfterLogin is not called.
                ConnectionClosed = false;
            }
            DBMSAfterLogin(dataSource);
        }

        /// <summary>
        /// Перезаходит в DBMS
        /// </summary>
        protected override void DBMSRelogin()
        {
            // Relogin reopens the data source that is stored as connected, so it must run after a
            // successful DBMSLogin.
            DBMSLogin(GetConnectedDataSource());
        }

        /// <summary>
        /// Создает и возвращает экземпляр DbCommand для конкретной RDBMS
        /// </summary>
        /// <param name="query">SQL-запрос</param>
        /// <param name="paramsForQuery">Параметры, передаваемые в SQL-запрос</param>
        protected override IDbCommand QueryBaseDBMSDependent(string query, object[] paramsForQuery)
        {
            // OleDb binds parameters by position, not by name, so the "@paramN" names only label
            // them; the values must appear in the query in the same order as in paramsForQuery.
            OleDbCommand cmd = new OleDbCommand(query, Connection as OleDbConnection);
            // A null array adds no parameters, so the query text runs as given.
            if (paramsForQuery != null)
                for (int i = 0; i < paramsForQuery.Length; i++)
                    cmd.Parameters.AddWithValue("@param" + i.ToString(CultureInfo.InvariantCulture), paramsForQuery[i]);
            return cmd;
        }
        #endregion
    }
}
