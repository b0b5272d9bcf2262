using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Разрешение отображать товар.
    /// </summary>
    public class PMETLCatalogExportNoProductPublishColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Разрешение отображать товар.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoProductPublishColumnException(Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOPRODUCTPUBLISHCOLUMN), 
                innerException)
        {
        }
    }
}
