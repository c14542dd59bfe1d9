/*
 * Mirrors the Win32 non-client metrics structure: border, scrollbar, caption and menu sizes,
 * followed by the fonts for captions, small captions, menus, status text and messages, in Windows'
 * field order.
 */
using System.Runtime.InteropServices;

namespace changesize
{
    /// <summary>
    /// The Windows NONCLIENTMETRICS, with iPaddedBorderWidth (Windows Vista and later).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct NONCLIENTMETRICS
    {
        /// <summary>
        /// Win32 expects cbSize to hold the byte size of the whole structure, and that size
        /// includes the trailing padded border field.
        /// </summary>
        public int cbSize;
        public int iBorderWidth;
        public int iScrollWidth;
        public int iScrollHeight;
        public int iCaptionWidth;
        public int iCaptionHeight;
        public LOGFONT lfCaptionFont;
        public int iSmCaptionWidth;
        public int iSmCaptionHeight;
        public LOGFONT lfSMCaptionFont;
        public int iMenuWidth;
        public int iMenuHeight;
        public LOGFONT lfMenuFont;
        public LOGFONT lfStatusFont;
        public LOGFONT lfMessageFont;
        public int iPaddedBorderWidth;
    }
}
