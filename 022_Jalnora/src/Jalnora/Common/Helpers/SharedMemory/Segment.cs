using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.Serialization.Formatters.Binary;

namespace Jalnora.Common.Helpers.SharedMemory
{
    /// <summary>
    /// A named block of memory shared between processes that holds one serializable object. It is a file of the temp
    /// folder mapped into memory (a named map alone is kept inside one process by Mono), so any process that opens the
    /// same name shares it. Callers serialize access with a named mutex of their own and, between processes, with
    /// Lock/Unlock.
    /// </summary>
    public class Segment : IDisposable
    {
        private const int LockRetryInterval = 5;
        private readonly string m_Path;
        private readonly FileStream m_File;
        private readonly MemoryMappedFile m_Map;
        private readonly int m_Size;
        private readonly SharedMemoryCreationFlag m_ActualCreationFlag;

        public Segment(string name, SharedMemoryCreationFlag creationFlag, int size)
        {
            m_Size = size;
            string path = m_Path = Path.Combine(Path.GetTempPath(), "shm." + name.Replace('\\', '_').Replace('/', '_'));
            bool exists = File.Exists(path) && new FileInfo(path).Length >= size;
            if (creationFlag == SharedMemoryCreationFlag.Attach && !exists)
                throw new SharedMemoryException("Shared memory '" + name + "' does not exist.");
            m_ActualCreationFlag = (creationFlag == SharedMemoryCreationFlag.Create || !exists) ? SharedMemoryCreationFlag.Create : SharedMemoryCreationFlag.Attach;
            m_File = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
            if (m_ActualCreationFlag == SharedMemoryCreationFlag.Create)
            {
                m_File.SetLength(0);
                m_File.SetLength(size);
            }
            m_Map = MemoryMappedFile.CreateFromFile(m_File, null, size, MemoryMappedFileAccess.ReadWrite, null, HandleInheritability.None, true);
        }

        /// <summary>
        /// Create when this segment made the memory space, Attach when it found it.
        /// </summary>
        public SharedMemoryCreationFlag ActualCreationFlag
        {
            get { return m_ActualCreationFlag; }
        }

        /// <summary>
        /// Takes the segment's lock between processes (waiting while another process holds it).
        /// </summary>
        public void Lock()
        {
            while (true)
            {
                try
                {
                    m_File.Lock(0, 1);
                    return;
                }
                catch (IOException)
                {
                    System.Threading.Thread.Sleep(LockRetryInterval);
                }
            }
        }

        public void Unlock()
        {
            m_File.Unlock(0, 1);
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

        /// <summary>
        /// The side that made the segment removes its file (a process that still maps it keeps its view).
        /// </summary>
        public void Dispose()
        {
            m_Map.Dispose();
            m_File.Dispose();
            if (m_ActualCreationFlag == SharedMemoryCreationFlag.Create)
            {
                try
                {
                    File.Delete(m_Path);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
