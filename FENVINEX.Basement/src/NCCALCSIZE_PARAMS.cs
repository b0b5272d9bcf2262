/*
 * Follows the Win32 NCCALCSIZE_PARAMS layout, so field order matters for native marshalling.
 */
using System;

namespace FENVINEX.Basement
{
    public struct NCCALCSIZE_PARAMS
    {
        public RECT rect0;
        public RECT rect1;
        public RECT rect2;
        public IntPtr lppos;
    }
}
