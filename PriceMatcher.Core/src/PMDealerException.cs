/*
 * Abstract base for dealer errors that relays the message, the inner exception and the parameters
 * to FENVINEXException.
 */
using System;
using FENVINEX.Basement;

namespace PriceMatcher.Core {
    public abstract class PMDealerException : FENVINEXException {
        // Конструктор
        protected PMDealerException(string message, Exception innerException, params object[] msgParams)
            : base(message, innerException, msgParams) {
        }
    }
}
