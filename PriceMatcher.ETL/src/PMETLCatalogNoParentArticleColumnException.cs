using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — в шаблоне нет обязательного поля для артикула родительского товара.
    /// </summary>
    public class PMETLCatalogNoParentArticleColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — в шаблоне нет обязательного поля для артикула родительского товара.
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
        public PMETLCatalogNoParentArticleColumnException(string fileName, string columnName, Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_NOPARENTLABELCOLUMN, fileName, columnName), 
                innerException)
        {
        }
    }
}
