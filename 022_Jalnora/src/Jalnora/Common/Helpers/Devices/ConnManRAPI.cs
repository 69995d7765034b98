/*
 * Implements the connection manager over the rapi.dll remote API: every device operation goes
 * through the P/Invoke declarations at the bottom of the class. Connect starts the remote API
 * session once, waits for its event and records success in m_Connected, so later calls return at
 * once. GetDeviceList and ConnectDevice go through Connect, while the file, process and registry
 * methods call the remote API directly without connecting first. Each method closes the native
 * handles it opens, mostly in finally blocks.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Jalnora.Common.Helpers.Devices
{
    /// <summary>
    /// Reaches the one device connected to the desktop through the remote API of the desktop's
    /// device synchronization software (rapi.dll). Where that software is absent, no device is
    /// found and every call fails.
    /// </summary>
    public class ConnManRAPI : IConnectionManager
    {
        /// <summary>
        /// Milliseconds that Connect waits for the init event; passed straight to WaitOne.
        /// </summary>
        private const int ConnectTimeout = 5000;
        private const uint GENERIC_READ = 0x80000000;
        private const uint GENERIC_WRITE = 0x40000000;
        private const int CREATE_ALWAYS = 2;
        private const int OPEN_EXISTING = 3;
        private const int FILE_ATTRIBUTE_NORMAL = 0x80;
        private const uint INVALID_FILE_ATTRIBUTES = 0xFFFFFFFF;
        private const uint HKEY_LOCAL_MACHINE = 0x80000002;
        /// <summary>
        /// The handle CeCreateFile returns on failure. Every open in this class compares its result
        /// against it.
        /// </summary>
        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        /// <summary>
        /// Set only after a successful init and never cleared here. Once it is true, Connect skips
        /// the remote API entirely.
        /// </summary>
        private bool m_Connected;

        public event RAPIConnectedHandler Connected;
        public event RAPIAsynchronousConnectTimeoutHandler ConnectTimedOut;

        #region Devices

        /// <summary>
        /// The connected device, when there is one.
        /// </summary>
        public virtual DeviceList GetDeviceList(DEVICE_TYPE type)
        {
            // The type argument is not used. The list holds at most one device, with a fixed name
            // as both its id and display name, and is empty when Connect fails.
            DeviceList devices = new DeviceList();
            if (Connect())
                devices.Add(new Device("Pocket PC Device", "Pocket PC Device", this));
            return devices;
        }

        public virtual Device GetDevice(string deviceId, DEVICE_TYPE type)
        {
            // Builds the device without connecting or checking that it exists; the id serves as
            // both id and name.
            return new Device(deviceId, deviceId, this);
        }

        public virtual bool ConnectDevice(Device idevice)
        {
            return Connect();
        }

        /// <summary>
        /// Starts the connection and waits for it, at most five seconds.
        /// </summary>
        private bool Connect()
        {
            if (m_Connected)
                return true;
            RAPIINIT init = new RAPIINIT();
            // The remote API reads cbSize to know the struct it was given, so it must be set
            // before the call.
            init.cbSize = Marshal.SizeOf(typeof(RAPIINIT));
            try
            {
                // A nonzero HRESULT means the init request itself failed.
                if (CeRapiInitEx(ref init) != 0)
                    return false;
            }
            catch (DllNotFoundException)
            {
                // Thrown on first use of a rapi.dll import when the library cannot be loaded. A
                // desktop without the sync software therefore gets a plain false.
                return false;
            }

            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // Wraps the event handle the remote API returned in init so it can be waited on.
                // ownsHandle false keeps disposing done from closing the remote API's handle.
                done.SafeWaitHandle = new Microsoft.Win32.SafeHandles.SafeWaitHandle(init.heRapiInit, false);
                // Two outcomes count as failure: no signal within five seconds, or a signaled
                // event with a failure code in hrRapiInit. The code is read only after the wait,
                // once the event has been signaled.
                if (!done.WaitOne(ConnectTimeout) || init.hrRapiInit != 0)
                {
                    // Uninit undoes the pending init so a later Connect starts a fresh request.
                    // ConnectTimedOut is raised for either failure, not just a timeout.
                    CeRapiUninit();
                    if (ConnectTimedOut != null)
                        ConnectTimedOut();
                    return false;
                }
            }
            m_Connected = true;
            // Raised only on the call that actually connects, not on later calls that find
            // m_Connected already true.
            if (Connected != null)
                Connected();
            return true;
        }

        #endregion

        #region Processes

        public uint StartProcess(string Target, string Arguments)
        {
            PROCESS_INFO info;
            // Passes null for the security, environment, directory and startup arguments, and null
            // arguments become an empty command line. A zero return means failure, and the
            // device's last error code goes into the message.
            if (CeCreateProcess(Target, Arguments ?? string.Empty, IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, out info) == 0)
                throw new IOException("Could not start " + Target + " on the device (error " + CeGetLastError() + ").");
            // The caller has no use for the thread handle, so it is closed at once; only the
            // process handle leaves this method.
            CeCloseHandle(info.hThread);
            // The process handle's value is returned as a uint through its 64-bit integer form.
            return (uint)info.hProcess.ToInt64();
        }

        /// <summary>
        /// The remote API cannot end a device process.
        /// </summary>
        public void TerminateProcess(uint handle)
        {
            throw new NotSupportedException("The remote API cannot end a process on the device.");
        }

        /// <summary>
        /// The remote API cannot read a device process's exit code, so it is never known.
        /// </summary>
        public bool GetProcessExitCode(int handle, out int code)
        {
            // The out value is always zero and the result always false, so callers cannot tell a
            // finished process from a running one.
            code = 0;
            return false;
        }

        #endregion

        #region Files

        public void CreateDirectory(string DestinationDir)
        {
            // A zero return means failure, and the device's last error decides which exception is
            // thrown.
            if (CeCreateDirectory(DestinationDir, IntPtr.Zero) == 0)
            {
                const int ERROR_ALREADY_EXISTS = 183;
                int error = CeGetLastError();
                if (error == ERROR_ALREADY_EXISTS)
                    throw new GxDirectoryExistsException();
                // Every failure other than already-exists is reported as a missing directory,
                // whatever the device's actual error was.
                throw new GxNoSuchDirectoryException();
            }
        }

        public void GetFileInfo(string DestinationDir, out FileAttributes fileAttributes, out ulong l)
        {
            uint attributes = CeGetFileAttributes(DestinationDir);
            // The all-ones attribute value is how the device reports a path it cannot find or
            // reach.
            if (attributes == INVALID_FILE_ATTRIBUTES)
                throw new GxNoSuchFileException();
            // The device's attribute bits are reinterpreted as FileAttributes without any mapping.
            fileAttributes = (FileAttributes)attributes;
            l = 0;
            // Opened only to read the size. When the open fails, l stays zero and no exception is
            // raised.
            IntPtr file = CeCreateFile(DestinationDir, GENERIC_READ, 0, IntPtr.Zero, OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL, IntPtr.Zero);
            if (file != INVALID_HANDLE_VALUE)
            {
                uint high;
                uint low = CeGetFileSize(file, out high);
                // Combines the two 32-bit halves. For example, high 1 and low 5 give 4,294,967,301
                // bytes.
                l = ((ulong)high << 32) | low;
                CeCloseHandle(file);
            }
        }

        public void SendFile(string file, string fullDestFile)
        {
            // CREATE_ALWAYS replaces any existing device file, so the destination is empty before
            // the first write. A share mode of 0 allows no sharing while it is open.
            IntPtr remote = CeCreateFile(fullDestFile, GENERIC_WRITE, 0, IntPtr.Zero, CREATE_ALWAYS, FILE_ATTRIBUTE_NORMAL, IntPtr.Zero);
            if (remote == INVALID_HANDLE_VALUE)
                throw new IOException("Could not create " + fullDestFile + " on the device (error " + CeGetLastError() + ").");
            try
            {
                // Copies in 64 KB blocks, so a large file never sits wholly in memory.
                byte[] buffer = new byte[64 * 1024];
                using (FileStream local = File.OpenRead(file))
                {
                    int read;
                    while ((read = local.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        int written;
                        // A short write is treated like a failed one, and the device's last error
                        // goes into the message.
                        if (CeWriteFile(remote, buffer, read, out written, IntPtr.Zero) == 0 || written != read)
                            throw new IOException("Could not write " + fullDestFile + " on the device (error " + CeGetLastError() + ").");
                    }
                }
            }
            finally
            {
                // Runs on every path, including a failed local open or write, so the device handle
                // is always closed.
                CeCloseHandle(remote);
            }
        }

        /// <summary>
        /// True when the desktop file is newer than the device file, or the device has none.
        /// </summary>
        public bool NewerFile(string file, string fullDestFile)
        {
            // A device file that cannot be opened counts as missing, so the desktop file is
            // treated as newer.
            IntPtr remote = CeCreateFile(fullDestFile, GENERIC_READ, 0, IntPtr.Zero, OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL, IntPtr.Zero);
            if (remote == INVALID_HANDLE_VALUE)
                return true;
            try
            {
                long created, accessed, written;
                // If the device cannot report its file times, true is returned and the file is
                // treated as out of date.
                if (CeGetFileTime(remote, out created, out accessed, out written) == 0)
                    return true;
                // written is a FILETIME count and is converted as UTC, so both sides are compared
                // in UTC. Equal times give false.
                return File.GetLastWriteTimeUtc(file) > DateTime.FromFileTimeUtc(written);
            }
            finally
            {
                CeCloseHandle(remote);
            }
        }

        public void ReceiveFile(string deviceFile, string desktopFile)
        {
            IntPtr remote = CeCreateFile(deviceFile, GENERIC_READ, 0, IntPtr.Zero, OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL, IntPtr.Zero);
            // Checked before the desktop file is created, so a missing device file leaves the
            // desktop side untouched.
            if (remote == INVALID_HANDLE_VALUE)
                throw new GxNoSuchFileException();
            try
            {
                byte[] buffer = new byte[64 * 1024];
                // File.Create overwrites any existing desktop file.
                using (FileStream local = File.Create(desktopFile))
                {
                    int read;
                    // The copy stops at end of file, where the device reports zero bytes read, or
                    // when a read fails. A failed read ends the copy without an exception.
                    while (CeReadFile(remote, buffer, buffer.Length, out read, IntPtr.Zero) != 0 && read > 0)
                        local.Write(buffer, 0, read);
                }
            }
            finally
            {
                CeCloseHandle(remote);
            }
        }

        public void RemoveFile(string deviceFile)
        {
            // The result is not checked, so a missing file or a failed delete goes unreported.
            CeDeleteFile(deviceFile);
        }

        #endregion

        /// <summary>
        /// A string value under HKEY_LOCAL_MACHINE, the key given as "path\value"; empty when
        /// there is none.
        /// </summary>
        public string ReadRegKey(string key, object idevice)
        {
            // Splits at the last backslash: Software\Foo\Bar gives path Software\Foo and value
            // Bar. A key without a backslash reads that value from the root of HKEY_LOCAL_MACHINE.
            int slash = key.LastIndexOf('\\');
            string path = slash < 0 ? string.Empty : key.Substring(0, slash);
            string name = slash < 0 ? key : key.Substring(slash + 1);
            IntPtr hKey;
            // The unchecked cast keeps the predefined root's bit pattern, top bit included, when
            // it becomes an IntPtr. Any nonzero result, including a missing key, returns empty.
            if (CeRegOpenKeyEx(new IntPtr(unchecked((int)HKEY_LOCAL_MACHINE)), path, 0, 0, out hKey) != 0)
                return string.Empty;
            try
            {
                // size goes in as the 4096-byte buffer length and comes back as the number of
                // bytes the value holds.
                byte[] data = new byte[4096];
                int type;
                int size = data.Length;
                if (CeRegQueryValueEx(hKey, name, IntPtr.Zero, out type, data, ref size) != 0)
                    return string.Empty;
                // The bytes are decoded as UTF-16 whatever the value's registry type, and trailing
                // NULs are trimmed.
                return Encoding.Unicode.GetString(data, 0, size).TrimEnd('\0');
            }
            finally
            {
                CeRegCloseKey(hKey);
            }
        }

        #region rapi.dll

        /// <summary>
        /// Laid out in declaration order to match the native struct CeRapiInitEx fills: the size
        /// goes in, and the event handle and result code come out.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RAPIINIT
        {
            public int cbSize;
            public IntPtr heRapiInit;
            public int hrRapiInit;
        }

        [DllImport("rapi.dll")]
        private static extern int CeRapiInitEx(ref RAPIINIT init);

        [DllImport("rapi.dll")]
        private static extern int CeRapiUninit();

        [DllImport("rapi.dll")]
        private static extern int CeGetLastError();

        [DllImport("rapi.dll", CharSet = CharSet.Unicode)]
        private static extern int CeCreateProcess(string applicationName, string commandLine, IntPtr processAttributes, IntPtr threadAttributes, int inheritHandles, int creationFlags, IntPtr environment, IntPtr currentDirectory, IntPtr startupInfo, out PROCESS_INFO processInformation);

        [DllImport("rapi.dll")]
        private static extern int CeCloseHandle(IntPtr handle);

        [DllImport("rapi.dll", CharSet = CharSet.Unicode)]
        private static extern int CeCreateDirectory(string pathName, IntPtr securityAttributes);

        [DllImport("rapi.dll", CharSet = CharSet.Unicode)]
        private static extern uint CeGetFileAttributes(string fileName);

        [DllImport("rapi.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CeCreateFile(string fileName, uint desiredAccess, int shareMode, IntPtr securityAttributes, int creationDisposition, int flagsAndAttributes, IntPtr templateFile);

        [DllImport("rapi.dll")]
        private static extern uint CeGetFileSize(IntPtr file, out uint fileSizeHigh);

        [DllImport("rapi.dll")]
        private static extern int CeGetFileTime(IntPtr file, out long creationTime, out long lastAccessTime, out long lastWriteTime);

        [DllImport("rapi.dll")]
        private static extern int CeWriteFile(IntPtr file, byte[] buffer, int numberOfBytesToWrite, out int numberOfBytesWritten, IntPtr overlapped);

        [DllImport("rapi.dll")]
        private static extern int CeReadFile(IntPtr file, byte[] buffer, int numberOfBytesToRead, out int numberOfBytesRead, IntPtr overlapped);

        [DllImport("rapi.dll", CharSet = CharSet.Unicode)]
        private static extern int CeDeleteFile(string fileName);

        [DllImport("rapi.dll", CharSet = CharSet.Unicode)]
        private static extern int CeRegOpenKeyEx(IntPtr hKey, string subKey, int options, int samDesired, out IntPtr result);

        [DllImport("rapi.dll", CharSet = CharSet.Unicode)]
        private static extern int CeRegQueryValueEx(IntPtr hKey, string valueName, IntPtr reserved, out int type, byte[] data, ref int dataSize);

        [DllImport("rapi.dll")]
        private static extern int CeRegCloseKey(IntPtr hKey);

        #endregion
    }
}
