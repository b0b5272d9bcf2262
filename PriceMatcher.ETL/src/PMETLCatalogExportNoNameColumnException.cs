using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Наименование товара.
    /// </summary>
    public class PMETLCatalogExportNoNameColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Наименование товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoNameColumnException(Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NONAMECOLUMN), 
                innerException)
        {
        }
    }
}
