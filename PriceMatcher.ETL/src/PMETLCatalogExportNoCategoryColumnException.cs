using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Категория товара.
    /// </summary>
    public class PMETLCatalogExportNoCategoryColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Категория товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoCategoryColumnException(Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOCATEGORYCOLUMN), 
                innerException)
        {
        }
    }
}
