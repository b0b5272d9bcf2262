using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — не найден файл с прайс-листом.
    /// </summary>
    public class PMETLPriceFileNotFoundException : PMETLException
    {
        /// <summary>
        /// Ошибка — не найден файл с прайс-листом.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLPriceFileNotFoundException(Exception innerException) : base(Resources.PM_EXCEPTION_ETL_PRICE_FILENOTOPENED, innerException)
        {
        }

        /// <summary>
        /// Ошибка — не найден файл с прайс-листом.
        /// </summary>
        /// <param name="fileName">
        /// Имя файла.
        /// </param>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLPriceFileNotFoundException(string fileName, Exception innerException) : base(Resources.PM_EXCEPTION_ETL_PRICE_FILENOTFOUND, innerException, fileName)
        {
        }
    }
}
