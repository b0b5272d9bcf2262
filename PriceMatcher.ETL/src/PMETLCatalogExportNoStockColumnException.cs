using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Наличие товара.
    /// </summary>
    public class PMETLCatalogExportNoStockColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Наличие товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoStockColumnException(Exception innerException = null) : 
            base(string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOSTOCKCOLUMN), 
            innerException)
        {
        }
    }
}
