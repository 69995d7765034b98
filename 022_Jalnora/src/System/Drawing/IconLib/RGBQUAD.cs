using System.Runtime.InteropServices;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// One palette color of a bitmap, stored blue first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct RGBQUAD
    {
        public byte rgbBlue;
        public byte rgbGreen;
        public byte rgbRed;
        public byte rgbReserved;
    }
}
