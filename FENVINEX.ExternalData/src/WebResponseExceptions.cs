using System;
using System.Text;
using FENVINEX.Basement;
using FENVINEX.ExternalData.Properties;

namespace FENVINEX.ExternalData
{
    /// <summary>
    /// Ошибка запроса к серверу. Пустое сообщение заменяется общим текстом ресурса.
    /// </summary>
    public class WebResponseException : FENVINEXException
    {
        public WebResponseException(String message)
            : this(message, (Exception)null) { }

        public WebResponseException(String message, Exception innerException, params Object[] msgParams)
            : base(String.IsNullOrEmpty(message) ? Resources.EXTERNALDATA_EXCEPTION_WEBRESPONSE : message, innerException, msgParams) { }

        /// <summary>
        /// The inner exception comes first, then the format and its arguments.
        /// </summary>
        public WebResponseException(Exception innerException, String format, params Object[] msgParams)
            : this(format, innerException, msgParams) { }
    }

    /// <summary>
    /// Ошибки нескольких запросов: сообщение перечисляет сообщения каждой из них.
    /// </summary>
    public class WebResponseMultipleException : WebResponseException
    {
        public WebResponseMultipleException(WebResponseException[] exceptions)
            : base(JoinMessages(exceptions), exceptions.Length > 0 ? exceptions[0] : null) { }

        private static String JoinMessages(WebResponseException[] exceptions)
        {
            var message = new StringBuilder(Resources.EXTERNALDATA_EXCEPTION_WEBRESPONSE_MULTIPLE);
            foreach (WebResponseException exception in exceptions)
                message.AppendLine().Append(exception.Message);
            return message.ToString();
        }
    }

    /// <summary>
    /// Неверная попытка соединения с сервером.
    /// </summary>
    public class WebResponseWrongConnectException : WebResponseException
    {
        /// <summary>
        /// The message has no arguments. Only the inner exception is passed on.
        /// </summary>
        public WebResponseWrongConnectException(Exception innerException = null) :
            base(Resources.EXTERNALDATA_EXCEPTION_WEBRESPONSE_WRONGCONNECT, innerException) { }
    }

    /// <summary>
    /// Неверная попытка запроса.
    /// </summary>
    public class WebResponseWrongStateException : WebResponseException
    {
        /// <summary>
        /// Here the base takes the inner exception first, followed by the format and its arguments:
        /// site name, then request information.
        /// </summary>
        public WebResponseWrongStateException(String siteName, String requestInfo, Exception innerException) :
            base(innerException, Resources.EXTERNALDATA_EXCEPTION_WEBRESPONSE_WRONGSTATE, siteName, requestInfo) { }
    }

    /// <summary>
    /// Время ожидания ответа истекло.
    /// </summary>
    public class WebResponseTimeoutException : WebResponseException
    {
        /// <summary>
        /// The site name is the only message argument.
        /// </summary>
        public WebResponseTimeoutException(String siteName, Exception innerException) :
            base(innerException, Resources.EXTERNALDATA_EXCEPTION_WEBRESPONSE_TIMEOUT, siteName) { }
    }
}
