/*
 * Reports an unsupported project version, passing the actual version and then the maximum needed
 * version as message parameters.
 */
using System;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core
{
    public class PMVersionException : FENVINEXException
    {
        // Конструктор
        public PMVersionException(int haveVersion, int needVersionMax, Exception innerException = null)
            : base(Resources.PM_EXCEPTION_PROJECT_VERSION_INCORRECT, innerException,haveVersion,needVersionMax) {
        }
    }
}
