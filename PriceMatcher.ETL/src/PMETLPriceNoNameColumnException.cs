using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — не найдена колонка с наименованием товаров.
    /// </summary>
    public class PMETLPriceNoNameColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — не найдена колонка с наименованием товаров.
        /// </summary>
        /// <param name="columnName">
        /// Имя колонки.
        /// </param>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLPriceNoNameColumnException(string columnName, Exception innerException) : 
            base(
                Resources.PM_EXCEPTION_ETL_PRICE_NONAMECOLUMN, 
                innerException, 
                columnName)
        {
        }
    }
}
