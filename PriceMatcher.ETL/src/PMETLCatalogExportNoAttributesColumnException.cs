using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Характеристики товара.
    /// </summary>
    public class PMETLCatalogExportNoAttributesColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Характеристики товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoAttributesColumnException(Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOATTRIBUTESCOLUMN), 
                innerException)
        {
        }
    }
}
