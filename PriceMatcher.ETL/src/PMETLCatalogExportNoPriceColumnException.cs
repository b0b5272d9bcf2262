using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Цена товара.
    /// </summary>
    public class PMETLCatalogExportNoPriceColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Цена товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoPriceColumnException(Exception innerException = null) : 
            base(string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOPRICECOLUMN), 
            innerException)
        {
        }
    }
}
