/*
 * Abstract base for brand errors; it forwards the message, the inner exception and the message
 * parameters to FENVINEXException unchanged.
 */
using System;
using FENVINEX.Basement;

namespace PriceMatcher.Core {
    public abstract class PMBrendException : FENVINEXException {
        // Конструктор
        protected PMBrendException( string message , Exception innerException , params object[] msgParams )
            : base( message , innerException , msgParams ) {
        }
    }
}
