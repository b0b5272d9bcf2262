using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Существование ссылок на товар товара.
    /// </summary>
    public class PMETLCatalogExportNoLinksExistColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Существование ссылок на товар товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoLinksExistColumnException(Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOLINKSEXISTCOLUMN), 
                innerException)
        {
        }
    }
}
