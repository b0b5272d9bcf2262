using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Брэнд товара.
    /// </summary>
    public class PMETLCatalogExportNoBrendColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Брэнд товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoBrendColumnException(Exception innerException = null) : 
            base(string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOBRENDCOLUMN), 
            innerException)
        {
        }
    }
}
