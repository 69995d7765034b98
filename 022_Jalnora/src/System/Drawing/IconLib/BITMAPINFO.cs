/*
 * Interop struct pairing a bitmap header with its color table.
 */
using System.Runtime.InteropServices;

namespace System.Drawing.IconLib
{
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    [Author("Doe, Jane")]
    internal struct BITMAPINFO {
        public BITMAPINFOHEADER icHeader;					// Header
        /// <summary>
        /// Exactly 256 RGBQUAD entries are marshaled by value, whatever the bit depth of the image.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public RGBQUAD[] icColors;	// Color table
    }//BITMAPINFO
}
