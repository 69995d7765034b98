// Stand-in for Microsoft.VisualStudio.DeviceConnectivity.Interop: the device connectivity COM
// components of the Windows Mobile tools. Those components are not installed here, so creating
// their objects fails as an unregistered COM class does (REGDB_E_CLASSNOTREG); callers fall back
// to their other ways of reaching a device.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.VisualStudio.DeviceConnectivity.Interop
{
    internal static class Components
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        public static COMException NotRegistered(string name)
        {
            return new COMException("The device connectivity component '" + name + "' is not registered.", REGDB_E_CLASSNOTREG);
        }
    }

    public enum tagFileCustomAction
    {
        CFA_NONE = 0,
        CFA_ALWAYS_OVERWRITE_DESTINATION = 1
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct tagFileInfo
    {
        public uint m_FileAttributes;
    }

    public interface ICcCollection : IEnumerable
    {
    }

    public interface ICcObjectContainer
    {
        object EnumerateObjects();
    }

    public interface ICcObject
    {
        string ID { get; }
        string Name { get; }
        object PropertyContainer { get; }
    }

    public interface ICcDatastore
    {
        object PlatformContainer { get; }
    }

    public interface ICcPlatform
    {
        object DeviceContainer { get; }
    }

    public interface ICcDevice
    {
    }

    public interface ICcProperty
    {
        string Value { get; }
    }

    public class CcDatastore
    {
    }

    public class CcDatastorePrivate
    {
    }

    /// <summary>
    /// Entry point of the components: the datastore of platforms and devices.
    /// </summary>
    public class ConManClass
    {
        /// <summary>
        /// In this stub, creating the object succeeds and the error comes only here, whereas
        /// creating an unregistered COM class through interop already fails in the constructor with
        /// the same REGDB_E_CLASSNOTREG error.
        /// </summary>
        public CcDatastore GetDatastore(uint localeId)
        {
            throw Components.NotRegistered("ConMan");
        }
    }

    /// <summary>
    /// A connection to one device.
    /// </summary>
    public class ConManServerClass
    {
        public ConManServerClass()
        {
            throw Components.NotRegistered("ConManServer");
        }

        public void InitEx(ICcDevice device, CcDatastore datastore) { throw Components.NotRegistered("ConManServer"); }
        public void Connect() { throw Components.NotRegistered("ConManServer"); }
        public bool IsConnected() { throw Components.NotRegistered("ConManServer"); }
        public void TerminateProcess(uint handle) { throw Components.NotRegistered("ConManServer"); }
        public void GetProcessExitCode(uint processId, out bool exited, out uint exitCode) { throw Components.NotRegistered("ConManServer"); }
        public void LaunchProcess(string target, string arguments, int flags, out uint processHandle, out uint processId) { throw Components.NotRegistered("ConManServer"); }
        public void MakeDirectory(string path) { throw Components.NotRegistered("ConManServer"); }
        public void GetFileInfo(string path, out tagFileInfo info) { throw Components.NotRegistered("ConManServer"); }
        public void RegistryQueryValue(int hKey, string subKey, string valueName, out uint type, IntPtr data, ref uint size) { throw Components.NotRegistered("ConManServer"); }
        public void SendFile(string desktopFile, string deviceFile, int flags, tagFileCustomAction action) { throw Components.NotRegistered("ConManServer"); }
        public void ReceiveFile(string deviceFile, string desktopFile, int flags) { throw Components.NotRegistered("ConManServer"); }
        public void RemoveFile(string deviceFile) { throw Components.NotRegistered("ConManServer"); }
    }
}
