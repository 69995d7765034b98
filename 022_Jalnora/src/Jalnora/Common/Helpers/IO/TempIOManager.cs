using System;
using System.Collections.Generic;
using System.IO;

namespace Jalnora.Common.Helpers.IO
{
    /// <summary>
    /// Remembers the temporary files and folders the program makes and deletes them on Delete
    /// (when a knowledge base is closed) and when the process ends. Files registered to be kept
    /// are left alone.
    /// </summary>
    public class TempIOManager
    {
        private static readonly TempIOManager s_Single = new TempIOManager();
        private readonly List<string> m_Files = new List<string>();
        private readonly List<string> m_Directories = new List<string>();

        private TempIOManager()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => Delete();
        }

        public static TempIOManager Single
        {
            get { return s_Single; }
        }

        public void AddTempFile(string fileName, bool keepFile)
        {
            if (keepFile)
                return;
            lock (m_Files)
                m_Files.Add(fileName);
        }

        public void AddTempDirectory(string path)
        {
            lock (m_Directories)
                m_Directories.Add(path);
        }

        /// <summary>
        /// Deletes what was registered; what cannot be deleted now (in use) is tried again next
        /// time.
        /// </summary>
        public void Delete()
        {
            lock (m_Files)
                m_Files.RemoveAll(file => TryDelete(() => { if (File.Exists(file)) File.Delete(file); }));
            lock (m_Directories)
                m_Directories.RemoveAll(dir => TryDelete(() => { if (Directory.Exists(dir)) Directory.Delete(dir, true); }));
        }

        private static bool TryDelete(Action delete)
        {
            try
            {
                delete();
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
