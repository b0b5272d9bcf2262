using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Дочерние свойства товара.
    /// </summary>
    public class PMETLCatalogExportNoChildOptionsColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Дочерние свойства товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoChildOptionsColumnException(Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOCHILDOPTIONSCOLUMN), 
                innerException)
        {
        }
    }
}
