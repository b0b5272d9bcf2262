using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Цена закупки.
    /// </summary>
    public class PMETLCatalogExportNoCostColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Цена закупки.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoCostColumnException(Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOCOSTCOLUMN), 
                innerException)
        {
        }
    }
}
