/*
 * Reads and writes the 40-byte bitmap header field by field, little-endian, through BinaryReader
 * and BinaryWriter in declaration order. The sequential layout with 2-byte packing keeps the
 * fields in that same order in memory, so Read, Write and the field list must change together.
 */
using System.IO;
using System.Runtime.InteropServices;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// The 40-byte header of a device-independent bitmap. In an icon, biHeight counts both the
    /// XOR and the AND mask, so it is twice the image height.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct BITMAPINFOHEADER
    {
        public uint biSize;
        public int biWidth;
        public int biHeight;
        public ushort biPlanes;
        public ushort biBitCount;
        public uint biCompression;
        public uint biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public uint biClrUsed;
        public uint biClrImportant;

        public void Read(Stream stream)
        {
            // The reader is not disposed, because disposing a BinaryReader closes its stream and
            // the stream stays open for the caller.
            BinaryReader reader = new BinaryReader(stream);
            // The reads take 4 + 4 + 4 + 2 + 2 bytes, then six 4-byte fields, 40 bytes in all, and
            // leave the stream just past the header.
            biSize = reader.ReadUInt32();
            biWidth = reader.ReadInt32();
            biHeight = reader.ReadInt32();
            biPlanes = reader.ReadUInt16();
            biBitCount = reader.ReadUInt16();
            biCompression = reader.ReadUInt32();
            biSizeImage = reader.ReadUInt32();
            biXPelsPerMeter = reader.ReadInt32();
            biYPelsPerMeter = reader.ReadInt32();
            biClrUsed = reader.ReadUInt32();
            biClrImportant = reader.ReadUInt32();
        }

        public void Write(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(biSize);
            writer.Write(biWidth);
            writer.Write(biHeight);
            writer.Write(biPlanes);
            writer.Write(biBitCount);
            writer.Write(biCompression);
            writer.Write(biSizeImage);
            writer.Write(biXPelsPerMeter);
            writer.Write(biYPelsPerMeter);
            writer.Write(biClrUsed);
            writer.Write(biClrImportant);
            // Flush pushes the writer's buffered bytes into the stream, and the undisposed writer
            // leaves the stream open.
            writer.Flush();
        }
    }
}
