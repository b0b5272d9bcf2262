using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — в шаблоне нет обязательного поля для названий опций.
    /// </summary>
    public class PMETLCatalogNoAttributesColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — в шаблоне нет обязательного поля для названий опций.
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
        public PMETLCatalogNoAttributesColumnException(string fileName, string columnName, Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_NOATTRIBUTESCOLUMN, fileName, columnName), 
                innerException)
        {
        }
    }
}
