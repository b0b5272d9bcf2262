using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Изображение товара.
    /// </summary>
    public class PMETLCatalogExportNoPictureColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Изображение товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoPictureColumnException(Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOPICTURECOLUMN), 
                innerException)
        {
        }
    }
}
