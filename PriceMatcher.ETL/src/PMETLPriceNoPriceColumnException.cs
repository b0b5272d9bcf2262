using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — не найдена колонка с ценой товаров.
    /// </summary>
    public class PMETLPriceNoPriceColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — не найдена колонка с ценой товаров.
        /// </summary>
        /// <param name="columnName">
        /// Имя колонки.
        /// </param>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLPriceNoPriceColumnException(string columnName, Exception innerException) : 
            base(
                Resources.PM_EXCEPTION_ETL_PRICE_NOPRICECOLUMN, 
                innerException,
                columnName)
        {
        }
    }
}
