using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — в шаблоне нет обязательного поля для наличия товара товара.
    /// </summary>
    public class PMETLCatalogNoStockColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — в шаблоне нет обязательного поля для наличия товара товара.
        /// </summary>
        /// <param name="fileName">
        /// Имя файла.
        /// </param>
        /// <param name="columnName">
        /// Имя колонки.
        /// </param>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogNoStockColumnException(
            string fileName, string columnName, Exception innerException = null) : 
                base(
                    string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_NOSTOCKCOLUMN, fileName, columnName), 
                    innerException)
        {
            
        }
    }
}
