using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — в шаблоне нет обязательного поля для Брэнда товара.
    /// </summary>
    public class PMETLCatalogNoBrendColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — в шаблоне нет обязательного поля для Брэнда товара.
        /// </summary>
        /// <param name="fileName">
        /// Имя файла.
        /// </param>
        /// <param name="columnName">
        /// Имя колонки.
        /// </param>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogNoBrendColumnException(string fileName, string columnName, Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_NOBRENDCOLUMN, fileName, columnName), 
                innerException)
        {
        }
    }
}
