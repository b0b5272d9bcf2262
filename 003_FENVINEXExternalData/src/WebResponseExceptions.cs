using System;
using FENVINEX.ExternalData.Properties;

namespace FENVINEX.ExternalData
{
    /// <summary>
    /// Неверная попытка соединения с сервером.
    /// </summary>
    public class WebResponseWrongConnectException : WebResponseException
    {
        /// <summary>
        /// The message has no arguments. Only the inner exception is passed on.
        /// </summary>
        public WebResponseWrongConnectException(Exception innerException) :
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
