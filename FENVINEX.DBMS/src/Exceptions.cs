using System;

using FENVINEX.Basement;
using FENVINEX.DBMS.Properties;

namespace FENVINEX.DBMS
{
    #region DB Exceptions

    /// <summary>
    /// Базовый класс для ошибок, возникающих при работе с БД
    /// </summary>
    public abstract class DBException : FENVINEXException
    {
        /// <summary>
        /// Инициализирует экземпляр с фиксированными Message и InnerException. msgParams используются для локализации Message
        /// </summary>
        protected DBException(string message, Exception innerException, params object[] msgParams) : base(message, innerException, msgParams) { }
    }

    /// <summary>
    /// Исключение, возникающее при выполнении некорректных проверок по имени БД
    /// </summary>
    public class DBEmptyNameException : DBException
    {
        /// <summary>
        /// Инициализирует экземпляр с указанным внутренним исключением
        /// </summary>
        public DBEmptyNameException(Exception innerException)
            : base(Resources.DBMS_EXCEPTION_DATA_DB_NAME_EMPTY, innerException) { }
    }

    /// <summary>
    /// Исключение, возникающее, если при подключении к БД превышается лимит по кол-ву подключений
    /// </summary>
    public class DBLoginsCountExceededException : DBException
    {
        /// <summary>
        /// Инициализирует экземпляр с именем пользователя и внутренним исключением
        /// </summary>
        public DBLoginsCountExceededException(string userName, Exception innerException)
            : base(Resources.DBMS_EXCEPTION_LOGINSCOUNT_EXCEEDED, innerException, userName) { }
    }
    #endregion
}
