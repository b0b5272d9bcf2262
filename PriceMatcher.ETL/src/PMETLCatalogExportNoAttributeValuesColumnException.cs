using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Значения характеристик товара.
    /// </summary>
    public class PMETLCatalogExportNoAttributeValuesColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Значения характеристик товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoAttributeValuesColumnException(Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOATTRIBUTEVALUESCOLUMN), 
                innerException)
        {
        }
    }
}
