/*
 * Maps a series index to a ZedGraph point symbol, cycling through ten distinct markers.
 */
using ZedGraph;

namespace PriceMatcher.Controls
{
    static internal class ControlsCommonMethods
    {
        public static SymbolType GetGraphSymbolByIndex(int index)
        {
            // Wraps into 0–9, so 13 gives Star; a negative index stays negative under C# remainder
            // and reaches the default case.
            index = index % 10;
            switch (index)
            {
                case 0: return SymbolType.Circle;
                case 1: return SymbolType.Diamond;
                case 2: return SymbolType.Square;
                case 3: return SymbolType.Star;
                case 4: return SymbolType.Triangle;
                case 5: return SymbolType.TriangleDown;
                case 6: return SymbolType.XCross;
                case 7: return SymbolType.Plus;
                case 8: return SymbolType.HDash;
                case 9: return SymbolType.VDash;
                default: return SymbolType.Default;
            }
        }
    }
}
