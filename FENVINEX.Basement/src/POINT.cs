/*
 * Holds two int coordinates in the Win32 POINT field order.
 */
namespace FENVINEX.Basement
{
    public struct POINT
    {
        public int x;
        public int y;
    }
}
