/*
 * Reports a build type mismatch, passing the actual build type first and the required one second
 * as message parameters to FENVINEXException.
 */
using System;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core
{
    public class PMVersionBuildTypeException : FENVINEXException
    {
        // Конструктор
        public PMVersionBuildTypeException(int haveBuildType, int needBuildType, Exception innerException = null)
            : base(Resources.PM_EXCEPTION_PROJECT_VERSION_BUILDTYPE_INCORRECT, innerException,haveBuildType,needBuildType) {
        }
    }
}
