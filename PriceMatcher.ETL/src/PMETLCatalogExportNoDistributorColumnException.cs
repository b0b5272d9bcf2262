using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки Дистрибьютор товара.
    /// </summary>
    public class PMETLCatalogExportNoDistributorColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки Дистрибьютор товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoDistributorColumnException(Exception innerException) : 
            base(string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NODISTRIBUTORCOLUMN), 
            innerException)
        {
        }
    }
}
