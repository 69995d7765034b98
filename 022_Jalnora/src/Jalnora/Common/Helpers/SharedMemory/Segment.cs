using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.Serialization.Formatters.Binary;

namespace Jalnora.Common.Helpers.SharedMemory
{
    /// <summary>
    /// A named block of memory shared between processes that holds one serializable object.
    /// Callers serialize access with a named mutex of their own.
    /// </summary>
    public class Segment : IDisposable
    {
        private readonly MemoryMappedFile m_Map;
        private readonly int m_Size;
        private readonly SharedMemoryCreationFlag m_ActualCreationFlag;

        public Segment(string name, SharedMemoryCreationFlag creationFlag, int size)
        {
            m_Size = size;
            switch (creationFlag)
            {
                case SharedMemoryCreationFlag.Create:
                    m_Map = MemoryMappedFile.CreateNew(name, size);
                    m_ActualCreationFlag = SharedMemoryCreationFlag.Create;
                    break;
                case SharedMemoryCreationFlag.Attach:
                    try
                    {
                        m_Map = MemoryMappedFile.OpenExisting(name);
                    }
                    catch (FileNotFoundException)
                    {
                        throw new SharedMemoryException("Shared memory '" + name + "' does not exist.");
                    }
                    m_ActualCreationFlag = SharedMemoryCreationFlag.Attach;
                    break;
                default:
                    try
                    {
                        m_Map = MemoryMappedFile.OpenExisting(name);
                        m_ActualCreationFlag = SharedMemoryCreationFlag.Attach;
                    }
                    catch (FileNotFoundException)
                    {
                        m_Map = MemoryMappedFile.CreateNew(name, size);
                        m_ActualCreationFlag = SharedMemoryCreationFlag.Create;
                    }
                    break;
            }
        }

        /// <summary>
        /// Create when this segment made the memory space, Attach when it found it.
        /// </summary>
        public SharedMemoryCreationFlag ActualCreationFlag
        {
            get { return m_ActualCreationFlag; }
        }

        /// <summary>
        /// The stored object, or null when nothing was stored yet.
        /// </summary>
        public object GetData()
        {
            using (MemoryMappedViewStream view = m_Map.CreateViewStream())
            {
                byte[] lengthBytes = new byte[4];
                view.Read(lengthBytes, 0, 4);
                int length = BitConverter.ToInt32(lengthBytes, 0);
                if (length <= 0)
                    return null;
                byte[] data = new byte[length];
                view.Read(data, 0, length);
                using (MemoryStream stream = new MemoryStream(data))
                    return new BinaryFormatter().Deserialize(stream);
            }
        }

        public void SetData(object data)
        {
            byte[] bytes;
            using (MemoryStream stream = new MemoryStream())
            {
                if (data != null)
                    new BinaryFormatter().Serialize(stream, data);
                bytes = stream.ToArray();
            }
            if (bytes.Length + 4 > m_Size)
                throw new SharedMemoryException("The data does not fit in the shared memory segment.");
            using (MemoryMappedViewStream view = m_Map.CreateViewStream())
            {
                view.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
                view.Write(bytes, 0, bytes.Length);
            }
        }

        public void Dispose()
        {
            m_Map.Dispose();
        }
    }
}
