/*
 * Holds one read-write purchased flag, false until set, with no validation.
 */
namespace PriceMatcher.Controls
{
   public  class CatalogProductAdditionalInfo
    {
        bool _purchased = false;
        public bool Purchased
        {
            get { return _purchased; }
            set { _purchased=value; }
        }
    }
}
