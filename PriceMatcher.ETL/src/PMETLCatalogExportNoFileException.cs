using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет файла для экспорта каталога.
    /// </summary>
    public class PMETLCatalogExportNoFileException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет файла для экспорта каталога.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoFileException(Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOFILE), 
                innerException)
        {
        }
    }
}
