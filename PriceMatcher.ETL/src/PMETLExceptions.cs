using System;

using FENVINEX.Basement;

using PriceMatcher.ETL.Properties;


namespace PriceMatcher.ETL
{
    /// <summary>
    /// Базовый класс исключений для PMETL.
    /// </summary>
    public abstract class PMETLException : FENVINEXException
    {
        /// <summary>
        /// All ETL exceptions pass a resource message and optional format parameters to the base
        /// class.
        /// </summary>
        protected PMETLException(string message, Exception innerException,
            params object[] msgParams)
            : base(message, innerException, msgParams)
        {

        }
    }

    /// <summary>
    /// Базовый класс для внутренних(!) исключений приложения PMETL. В обычной работе не вылетают.
    /// </summary>
    public class PMETLInternalException : PMETLException
    {
        /// <summary>
        /// Takes a raw message rather than a resource key.
        /// </summary>
        public PMETLInternalException(string message, Exception innerException = null)
            : base(message, innerException)
        {

        }
    }



    /// <summary>
    /// Исключение, сигицируещее, что не удалось найти экспортируемый заказ дистрибьютора.
    /// </summary>
    public class PMETLDistributorOrderExportNotExistsException : PMETLException
    {
        public PMETLDistributorOrderExportNotExistsException(Exception innerException = null)
            : base(Resources.PM_EXCEPTION_ETL_DISTRIBUTORORDER_NOTEXISTS, innerException)
        {

        }
    }

    /// <summary>
    /// Исключение, сигицируещее, что не удалось экспортировать заказ дистрибьютора.
    /// </summary>
    public class PMETLDistributorOrderExportImpossibleException : PMETLException
    {
        /// <summary>
        /// Only the date part is shown, in the current culture's short date format.
        /// </summary>
        public PMETLDistributorOrderExportImpossibleException(string code,
           DateTime date, Exception innerException = null)
            : base(string.Format(Resources.PM_EXCEPTION_ETL_DISTRIBUTORORDER_EXPORTIMPOSSIBLE, code, date.Date.ToShortDateString()),
            innerException)
        {

        }
    }

    /// <summary>
    /// Исключение, сигицируещее, что не удалось найти экспортируемый заказ клиента.
    /// </summary>
    public class PMETLClientOrderExportNotExistsException : PMETLException
    {
        public PMETLClientOrderExportNotExistsException(Exception innerException = null)
            : base(Resources.PM_EXCEPTION_ETL_CLIENTORDER_NOTEXISTS, innerException)
        {

        }
    }

    /// <summary>
    /// Исключение, сигицируещее, что не удалось найти экспортируемые расчетные документы.
    /// </summary>
    public class PMETLStatmentsExportNotExistsException : PMETLException
    {
        public PMETLStatmentsExportNotExistsException(Exception innerException = null)
            : base(Resources.PM_EXCEPTION_ETL_STATMENT, innerException)
        {

        }
    }

    /// <summary>
    /// Исключение, сигицируещее, что не удалось найти экспортируемые расчетные документы.
    /// </summary>
    public class PMETLStatmentsDateExportNotExistsException : PMETLException
    {
        public PMETLStatmentsDateExportNotExistsException(Exception innerException = null)
            : base(Resources.PM_EXCEPTION_ETL_STATMENT_DATE, innerException)
        {

        }
    }

    /// <summary>
    /// Исключение, сигицируещее, что не удалось экспортировать заказ клиента.
    /// </summary>
    public class PMETLClientOrderExportImpossibleException : PMETLException
    {
        /// <summary>
        /// The order number is formatted into the resource message together with the short date.
        /// </summary>
        public PMETLClientOrderExportImpossibleException(int number,
           DateTime date, Exception innerException = null)
            : base(string.Format(Resources.PM_EXCEPTION_ETL_CLIENTORDER_EXPORTIMPOSSIBLE, number, date.Date.ToShortDateString()),
            innerException)
        {

        }
    }

    /// <summary>
    /// Исключение, сигицируещее, что производится попытка импорта каталога
    /// в неподдерживаемом методе для данных дистрбиьторов.
    /// </summary>
    public class PMETLCatalogImportMethodNotSupportedException : PMETLException
    {
        /// <summary>
        /// The resource text is passed through string.Format with no arguments, so it is used as it
        /// stands.
        /// </summary>
        public PMETLCatalogImportMethodNotSupportedException(Exception innerException)
            : base(string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_IMPORTMETHOD_NOTSUPPORTED), innerException)
        {

        }
    }

    /// <summary>
    /// Исключение, сигицируещее, что в файле С не выбрана колонка спискка категорий 
    /// </summary>
    public class PMETLCatalogNoCategoryColumnException : PMETLException
    {
        /// <summary>
        /// The file name and column name fill the resource message in that order.
        /// </summary>
        public PMETLCatalogNoCategoryColumnException(string fileName, string columnName, Exception innerException = null)
            : base(string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_NOCATEGORYCOLUMN, fileName, columnName), innerException)
        {

        }
    }
}
