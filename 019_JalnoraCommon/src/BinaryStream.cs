using System;
using System.IO;

namespace Jalnora.Common
{
    /// <summary>
    /// Binary content kept in memory, read back as bytes or as a fresh stream.
    /// </summary>
    public class BinaryStream
    {
        private byte[] m_Data;
        private int m_Length;

        private BinaryStream(byte[] data, int length)
        {
            m_Data = data;
            m_Length = length;
        }

        public static BinaryStream FromBytes(byte[] data)
        {
            if (data == null)
                data = new byte[0];
            return new BinaryStream(data, data.Length);
        }

        public static BinaryStream FromCapacity(int capacity)
        {
            return new BinaryStream(new byte[capacity], 0);
        }

        public static BinaryStream FromPath(string path)
        {
            return FromBytes(File.ReadAllBytes(path));
        }

        public static BinaryStream FromBase64String(string base64)
        {
            return FromBytes(Convert.FromBase64String(base64 ?? string.Empty));
        }

        public long Length
        {
            get { return m_Length; }
        }

        /// <summary>
        /// A copy of the content, so changes to it leave this content alone.
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] copy = new byte[m_Length];
            Buffer.BlockCopy(m_Data, 0, copy, 0, m_Length);
            return copy;
        }

        /// <summary>
        /// A read-only stream over the content, positioned at its start.
        /// </summary>
        public Stream GetStream()
        {
            return new MemoryStream(m_Data, 0, m_Length, false);
        }

        public string ToBase64String()
        {
            return Convert.ToBase64String(m_Data, 0, m_Length);
        }
    }
}
