/*
 * Wraps the device connectivity interop types so that callers work with plain strings, numbers and
 * enumerators. Enumeration starts from a datastore chosen by locale and walks platforms, then
 * devices, then device properties, casting each to the interop collection interfaces.
 * ConnectDevice turns an enumerated device object into a connected server held in conManServer.
 * The process, file and registry methods all call through that server, so a device must be
 * connected before they are used. EnumeratePlatformObjects replaces the shared moduleDatastore,
 * and ConnectDevice reuses it, creating one only when none exists yet.
 */
using System.Collections;
using System.IO;

using Microsoft.VisualStudio.DeviceConnectivity.Interop;

namespace Jalnora.Common.Helpers.Devices
{
    public class ConManClassWrapper : ConManClass
    {
        /// <summary>
        /// Server connection behind every process, file and registry call; it stays null until
        /// ConnectDevice or the setter assigns it.
        /// </summary>
        ConManServerClass conManServer;
        public ConManServerClass ConnManagerServer
        {
            get { return conManServer; }
            set { conManServer = value; }
        }

        CcDatastore moduleDatastore;

        public void TerminateProcess(uint handle)
        {
            ConnManagerServer.TerminateProcess(handle);
        }

        /// <summary>
        /// Packs the two out values into a list: index 0 is the exited flag as bool and index 1 is
        /// the exit code as uint. ConnMan2005.GetProcessExitCode reads them back in that order and
        /// with those types.
        /// </summary>
        public ArrayList GetProcessExitCode(uint processId)
        {
            bool fExit = false;
            uint uiReturnCode = 0;
            ArrayList res = new ArrayList();
            ConnManagerServer.GetProcessExitCode(processId, out fExit, out uiReturnCode);
            res.Add(fExit);
            res.Add(uiReturnCode);
            return res;
        }

        /// <summary>
        /// A null argument string is replaced by an empty one before launching. The returned value
        /// is the handle, not the process id, and the handle is what TerminateProcess takes.
        /// </summary>
        public uint StartProcess(string Target, string Arguments)
        {
            uint deviceProcessID = 0;
            uint deviceProcessHandle = 0;
            if (Arguments == null)
            {
                Arguments = "";
            }
            conManServer.LaunchProcess(Target, Arguments, 0, out deviceProcessHandle, out deviceProcessID);
            return deviceProcessHandle;
        }

        public void CreateDirectory(string DestinationDir)
        {
            ConnManagerServer.MakeDirectory(DestinationDir);
        }

        public System.IO.FileAttributes GetFileInfo(string DestinationDir)
        {
            tagFileInfo fileInfo;
            fileInfo = new tagFileInfo();
            ConnManagerServer.GetFileInfo(DestinationDir, out fileInfo);
            FileAttributes attr = (System.IO.FileAttributes)fileInfo.m_FileAttributes;
            return attr;
        }

        /// <summary>
        /// A new server is built only when there is none or the current one reports it is
        /// disconnected. In that case the server is created from the given device and the shared
        /// datastore, and the result of IsConnected after Connect is returned. An already connected
        /// server is kept and true is returned.
        /// </summary>
        public bool ConnectDevice(object idevice)
        {
            ICcDevice m_pDevice = (ICcDevice)idevice;

            if (ConnManagerServer == null || !ConnManagerServer.IsConnected())
            {
                if (moduleDatastore == null)
                {
                    // Locale 1033 is used only when no earlier enumeration has set a datastore.
                    moduleDatastore = GetDatastore(1033);
                }

                ConnManagerServer = new ConManServerClass();

                ConnManagerServer.InitEx(m_pDevice, moduleDatastore);
                ConnManagerServer.Connect();
                if (!ConnManagerServer.IsConnected())
                {
                    return false;
                }

                return true;
            }

            if (ConnManagerServer != null && !ConnManagerServer.IsConnected())
            {
                return false;
            }

            return true;
        }

        public string RegistryGetValue(uint hKey, string subkey, string valueName)
        {
            uint dwType = 0;
            // cbData goes in as the buffer capacity. As a ref argument it is read afterwards as
            // the number of bytes returned. The array holds one spare byte beyond that capacity.
            uint cbData = 4096;
            byte[] byteData = new byte[cbData + 1];
            // The array is pinned so the native call can write through a fixed pointer. The pin is
            // released in finally, even when the query throws.
            System.Runtime.InteropServices.GCHandle pinnedArray =
                System.Runtime.InteropServices.GCHandle.Alloc(byteData, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.IntPtr pointer = pinnedArray.AddrOfPinnedObject();
            try
            {
                ConnManagerServer.RegistryQueryValue((int)hKey, subkey, valueName, out dwType, pointer, ref cbData);
            }
            finally
            {
                pinnedArray.Free();
            }
            switch (dwType)
            {
                // Decodes the returned data as UTF-16 and drops trailing NUL terminators.
                case 1: // REG_SZ  
                    System.Text.UnicodeEncoding enc = new System.Text.UnicodeEncoding();
                    string s1 = enc.GetString(byteData, 0, (int)cbData).TrimEnd('\0');
                    return s1;

                // Each byte becomes two hex digits followed by a space, and the final space is
                // trimmed, so bytes 0x01 and 0xAB give "01 AB".
                case 0x3: // REG_BINARY  
                    string s = "";
                    int i = 0;
                    while (i < cbData)
                    {
                        s += byteData[i].ToString("X2");
                        s += " ";
                        i++;
                    }
                    s = s.TrimEnd(' ');
                    return s;

                // Reads the first four bytes as an Int32 in the machine's byte order and returns
                // it as decimal text.
                case 0x4: // REG_DWORD  
                    byte[] dword = new byte[cbData];
                    System.Array.Copy(byteData, dword, (int)cbData);
                    int dw = System.BitConverter.ToInt32(dword, 0);
                    return dw.ToString();

                // Every NUL, including the terminators, becomes '|', so "a\0b\0\0" gives "a|b||".
                case 0x7: // REG_MULTI_SZ  
                    System.Text.UnicodeEncoding enc1 = new System.Text.UnicodeEncoding();
                    string s2 = enc1.GetString(byteData, 0, (int)cbData);
                    s2 = s2.Replace('\0', '|');
                    return s2;

                // Any other value type, including a dwType left at 0, throws
                // FileNotFoundException. ConnMan2005.ReadRegKey catches it and returns an empty
                // string instead.
                default:
                    throw new FileNotFoundException();
            }
        }

        public void SendFile(string desktopFile, string deviceFullNameFile)
        {
            // Always overwrites an existing destination file on the device.
            this.ConnManagerServer.SendFile(desktopFile, deviceFullNameFile, 2, tagFileCustomAction.CFA_ALWAYS_OVERWRITE_DESTINATION);
        }
        public void ReceiveFile(string deviceFile, string desktopFile)
        {
            this.ConnManagerServer.ReceiveFile(deviceFile, desktopFile, 2);
        }
        public void RemoveFile(string deviceFile)
        {
            ConnManagerServer.RemoveFile(deviceFile);
        }

        public IEnumerator EnumeratePlatformObjects(uint dwLocale)
        {
            // Replaces the shared datastore with one for this locale, so a later ConnectDevice
            // reuses it.
            this.moduleDatastore = GetDatastore(dwLocale);
            return ((ICcCollection)((ICcObjectContainer)((ICcDatastore)this.moduleDatastore).PlatformContainer).EnumerateObjects()).GetEnumerator();
        }
        public IEnumerator EnumerateDeviceObjects(object platform)
        {
            ICcPlatform m_pPlatform = (ICcPlatform)platform;
            return ((ICcCollection)((ICcObjectContainer)m_pPlatform.DeviceContainer).EnumerateObjects()).GetEnumerator();
        }

        /// <summary>
        /// Device objects must support both CcDatastorePrivate and ICcObject, because the property,
        /// id and name readers cast through both.
        /// </summary>
        public IEnumerator EnumeratePropertyObjects(object device)
        {
            CcDatastorePrivate m_pDevice = (CcDatastorePrivate)device;
            return ((ICcCollection)((ICcObjectContainer)((ICcObject)m_pDevice).PropertyContainer).EnumerateObjects()).GetEnumerator();
        }
        public string GetDeviceId(object device)
        {
            CcDatastorePrivate m_pDevice = (CcDatastorePrivate)device;
            return ((ICcObject)m_pDevice).ID;
        }
        public string GetDeviceName(object device)
        {
            CcDatastorePrivate m_pDevice = (CcDatastorePrivate)device;
            return ((ICcObject)m_pDevice).Name;
        }
        public string GetPropertyId(object property)
        {
            ICcProperty m_pDevice = (ICcProperty)property;
            return ((ICcObject)m_pDevice).ID;
        }
        public string GetPropertyValue(object property)
        {
            ICcProperty m_pDevice = (ICcProperty)property;
            return m_pDevice.Value;
        }
    }
}
