/*
 * Mirrors the Win32 icon metrics structure field for field, with sequential layout keeping
 * Windows' order and the icon-title font last.
 */
using System.Runtime.InteropServices;

namespace changesize
{
    /// <summary>
    /// The Windows ICONMETRICS.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct ICONMETRICS
    {
        public int cbSize;
        public int iHorzSpacing;
        public int iVertSpacing;
        public int iTitleWrap;
        public LOGFONT lfFont;
    }
}
