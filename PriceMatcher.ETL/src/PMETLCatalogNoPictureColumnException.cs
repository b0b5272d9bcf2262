using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — в шаблоне нет обязательного поля для ссылки на картинку товара.
    /// </summary>
    public class PMETLCatalogNoPictureColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — в шаблоне нет обязательного поля для ссылки на картинку товара.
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
        public PMETLCatalogNoPictureColumnException(string fileName, string columnName, Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_NOPICTURECOLUMN, fileName, columnName), 
                innerException)
        {
        }
    }
}
