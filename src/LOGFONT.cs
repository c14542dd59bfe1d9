using System.Runtime.InteropServices;

namespace changesize
{
    /// <summary>
    /// The Windows LOGFONT. It is a class, so Font.ToLogFont fills it in place; copy and paste
    /// hand on a Clone, so that no two rows share one object.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class LOGFONT
    {
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        public byte lfItalic;
        public byte lfUnderline;
        public byte lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName = "";

        public LOGFONT Clone()
        {
            return (LOGFONT)MemberwiseClone();
        }
    }
}
