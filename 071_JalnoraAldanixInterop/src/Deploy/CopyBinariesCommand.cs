/*
 * Copies every file under the platform directory, subfolders included, into the target directory,
 * keeping the relative layout and overwriting existing files; a pending cancel stops the copy
 * between files.
 */
using System;
using System.IO;

namespace Jalnora.Aldanix.Interop.Deploy
{
    internal class CopyBinariesCommand : CancelableCommand
    {
        private readonly string m_PlatformDir;
        private readonly string m_TargetDir;

        public CopyBinariesCommand(string platformDir, string targetDir)
        {
            m_PlatformDir = platformDir;
            m_TargetDir = targetDir;
        }

        public override bool Do()
        {
            if (!Directory.Exists(m_TargetDir))
            {
                Directory.CreateDirectory(m_TargetDir);
            }
                
            string[] files = Directory.GetFiles(m_PlatformDir, "*.*", SearchOption.AllDirectories);

            foreach (string file in files)
            {
                // Cancellation is checked only before each file, so a copy already started runs to
                // its end.
                if (CancelPending)
                    break;

                // Maps the path by string replacement, e.g. C:\plat\bin\a.dll with platform
                // C:\plat and target D:\out becomes D:\out\bin\a.dll.
                string targetFile = file.Replace(m_PlatformDir, m_TargetDir);
                FileInfo info = new FileInfo(targetFile);

                if (info.Directory != null && !info.Directory.Exists)
                    Directory.CreateDirectory(info.Directory.FullName);
                File.Copy(file, targetFile, true);
            }
            return true;
        }
    }
}
