/*
 * Specializes WebResponseWrongStateException for the showcase, forwarding the site name, the
 * request info and the inner exception to it unchanged.
 */
using System;

using FENVINEX.ExternalData;

namespace PriceMatcher.Core {
    public class PMShowcaseWrongStateException : WebResponseWrongStateException {
        // Конструктор
        public PMShowcaseWrongStateException(string siteName, string requestInfo,Exception innerException = null) 
            : base(siteName,requestInfo,innerException) {
        }
    }
}
