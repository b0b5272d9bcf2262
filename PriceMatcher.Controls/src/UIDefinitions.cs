/*
 * Shared read-only highlight colors for marked price records and for highlighted or marked catalog
 * products.
 */
using System.Drawing;
using FENVINEX.Basement;

namespace PriceMatcher.Controls
{
    public static class UIDefinitions
    {
        public static readonly Color MarkedPriceRecordColor = Color.Turquoise;
        
        public static readonly Color HighlightedCatalogProductColor = Color.LightGreen;
        public static readonly Color MarkedCatalogProductColor = Color.LightPink;
    }
}
