/*
 * Abstract base for price errors, relaying the message, the inner exception and the parameters
 * unchanged to FENVINEXException.
 */
using System;
using FENVINEX.Basement;

namespace PriceMatcher.Core {
    public abstract class PMPriceException : FENVINEXException {
        // Конструктор
        protected PMPriceException(string message, Exception innerException, params object[] msgParams)
            : base(message, innerException, msgParams) {
        }
    }
}
