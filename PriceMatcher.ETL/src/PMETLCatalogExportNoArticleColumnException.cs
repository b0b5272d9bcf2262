using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Артикул товара.
    /// </summary>
    public class PMETLCatalogExportNoArticleColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Артикул товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoArticleColumnException(Exception innerException = null) : 
            base(string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOLABELCOLUMN), 
            innerException)
        {
        }
    }
}
