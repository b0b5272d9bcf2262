using System;
using FENVINEX.Basement;
using FENVINEX.ExternalData.Properties;

namespace FENVINEX.ExternalData
{
    /// <summary>
    /// Ошибка запроса к FTP. Текст ошибки подставляется в сообщение ресурса.
    /// </summary>
    public class FTPException : FENVINEXException
    {
        public FTPException(String message, Exception innerException)
            : base(String.Format(Resources.EXTERNALDATA_EXCEPTION_FTP, message), innerException) { }
    }
}
