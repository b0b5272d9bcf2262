/*
 * Abstract base for point-of-sale errors; although its constructor is public, only derived classes
 * can call it, and it forwards everything to FENVINEXException.
 */
using System;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    public abstract class PMPointOfSaleException : FENVINEXException
    {
        // Конструктор
        public PMPointOfSaleException(string message, Exception innerException, params object[] msgParams)
            : base(message, innerException, msgParams) {
        }
    }
}
