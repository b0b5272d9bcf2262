/*
 * Wraps the WebRequests base for one host, script and key. It re-exposes the key publicly and the
 * shared BlockChangeRequests switch only to this assembly.
 */
using FENVINEX.ExternalData;

namespace PriceMatcher.Core
{
    public class Showcase : WebRequests
    {
        public string Key
        {
            get { return base.Key; }
        }

        internal static bool BlockChangeRequests
        {
            get { return WebRequests.BlockChangeRequests; }
            set { WebRequests.BlockChangeRequests = value; }
        }

        public Showcase(string host, string scriptFile, string key)
            : base(host, scriptFile, key, false, true, null, null)
        {}
    }
}
