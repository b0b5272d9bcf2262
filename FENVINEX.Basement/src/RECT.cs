/*
 * Holds four int edges in Win32 RECT order: left, top, right, bottom.
 */
namespace FENVINEX.Basement
{
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
