using System.IO;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// One image of an icon in the form it is stored: the bitmap header, the palette, the color
    /// (XOR) mask and the transparency (AND) mask. Subclasses read and write it in their own
    /// format.
    /// </summary>
    [Author("Doe, Jane")]
    internal abstract class ImageEncoder
    {
        protected BITMAPINFOHEADER mHeader;
        protected RGBQUAD[] mColors = new RGBQUAD[0];
        protected byte[] mXOR = new byte[0];
        protected byte[] mAND = new byte[0];

        public abstract IconImageFormat IconImageFormat { get; }

        public abstract void Read(Stream stream, int resourceSize);

        public abstract void Write(Stream stream);

        public int Width
        {
            get { return mHeader.biWidth; }
        }

        public int Height
        {
            get { return mHeader.biHeight / 2; }
        }

        public int BitCount
        {
            get { return mHeader.biBitCount; }
        }

        /// <summary>
        /// Palette entries: none above 8 bits per pixel, else biClrUsed or all the depth allows.
        /// </summary>
        public int ColorsInPalette
        {
            get
            {
                if (mHeader.biBitCount > 8)
                    return 0;
                return mHeader.biClrUsed != 0 ? (int)mHeader.biClrUsed : 1 << mHeader.biBitCount;
            }
        }

        /// <summary>
        /// Bytes this image takes when written.
        /// </summary>
        public virtual unsafe int ImageSize
        {
            get { return sizeof(BITMAPINFOHEADER) + ColorsInPalette * sizeof(RGBQUAD) + mXOR.Length + mAND.Length; }
        }

        /// <summary>
        /// The image as a one-image icon.
        /// </summary>
        public Icon Icon
        {
            get
            {
                MemoryStream bitmapData = new MemoryStream();
                WriteBitmap(bitmapData);
                MemoryStream ico = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(ico);
                writer.Write((ushort)0);
                writer.Write((ushort)1);
                writer.Write((ushort)1);
                WriteDirectoryEntry(writer, (int)bitmapData.Length, 6 + 16);
                writer.Write(bitmapData.GetBuffer(), 0, (int)bitmapData.Length);
                writer.Flush();
                ico.Position = 0;
                return new Icon(ico);
            }
        }

        internal void WriteDirectoryEntry(BinaryWriter writer, int bytesInRes, int offset)
        {
            writer.Write((byte)(Width >= 256 ? 0 : Width));
            writer.Write((byte)(Height >= 256 ? 0 : Height));
            writer.Write((byte)(ColorsInPalette >= 256 ? 0 : ColorsInPalette));
            writer.Write((byte)0);
            writer.Write((ushort)1);
            writer.Write((ushort)mHeader.biBitCount);
            writer.Write(bytesInRes);
            writer.Write(offset);
        }

        /// <summary>
        /// Writes the image in bitmap form whatever this encoder's own format.
        /// </summary>
        protected unsafe void WriteBitmap(Stream stream)
        {
            mHeader.Write(stream);
            BinaryWriter writer = new BinaryWriter(stream);
            for (int i = 0; i < ColorsInPalette && i < mColors.Length; i++)
            {
                writer.Write(mColors[i].rgbBlue);
                writer.Write(mColors[i].rgbGreen);
                writer.Write(mColors[i].rgbRed);
                writer.Write(mColors[i].rgbReserved);
            }
            writer.Write(mXOR);
            writer.Write(mAND);
            writer.Flush();
        }

        public void CopyFrom(ImageEncoder encoder)
        {
            mHeader = encoder.mHeader;
            mColors = encoder.mColors;
            mXOR = encoder.mXOR;
            mAND = encoder.mAND;
        }

        /// <summary>
        /// Takes a 32-bit image from the bitmap: colors with alpha in the XOR mask, and pixels
        /// that are transparent (alpha 0, or of the transparent color) set in the AND mask.
        /// </summary>
        internal void SetBitmap(Bitmap bitmap, Color transparentColor)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            mHeader = new BITMAPINFOHEADER();
            mHeader.biSize = 40;
            mHeader.biWidth = width;
            mHeader.biHeight = height * 2;
            mHeader.biPlanes = 1;
            mHeader.biBitCount = 32;
            mColors = new RGBQUAD[0];

            int andStride = ((width + 31) / 32) * 4;
            mXOR = new byte[width * 4 * height];
            mAND = new byte[andStride * height];
            mHeader.biSizeImage = (uint)(mXOR.Length + mAND.Length);
            for (int y = 0; y < height; y++)
            {
                int row = height - 1 - y;
                for (int x = 0; x < width; x++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    bool transparent = c.A == 0 || (transparentColor != Color.Transparent && c.ToArgb() == transparentColor.ToArgb());
                    int at = (row * width + x) * 4;
                    mXOR[at] = c.B;
                    mXOR[at + 1] = c.G;
                    mXOR[at + 2] = c.R;
                    mXOR[at + 3] = transparent ? (byte)0 : c.A;
                    if (transparent)
                        mAND[row * andStride + x / 8] |= (byte)(0x80 >> (x % 8));
                }
            }
        }
    }
}
