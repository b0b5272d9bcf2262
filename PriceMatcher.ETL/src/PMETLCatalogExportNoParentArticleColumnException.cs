using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Артикул родительского товара.
    /// </summary>
    public class PMETLCatalogExportNoParentArticleColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Артикул родительского товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoParentArticleColumnException(Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOPARENTLABELCOLUMN), 
                innerException)
        {
        }
    }
}
