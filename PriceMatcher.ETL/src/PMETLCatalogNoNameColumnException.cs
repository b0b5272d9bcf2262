using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — в шаблоне нет обязательного поля наименования.
    /// </summary>
    public class PMETLCatalogNoNameColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — в шаблоне нет обязательного поля наименования.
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
        public PMETLCatalogNoNameColumnException(string fileName, string columnName, Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_NOPRODUCTCOLUMN, fileName, columnName), 
                innerException)
        {
        }
    }
}
