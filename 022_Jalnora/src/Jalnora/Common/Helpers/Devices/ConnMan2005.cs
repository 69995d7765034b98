/*
 * Implements IConnectionManager on top of ConManClassWrapper. It discovers devices by walking
 * platforms, devices and properties, filters them by DEVICE_TYPE, and forwards process, file and
 * registry calls to the wrapper. GetDeviceList and GetDevice each create a new wrapper, and every
 * other member uses whichever wrapper was assigned last. One of those two methods, or the
 * ConnManagerServer setter, must therefore run before any other call. The device list is cached
 * together with the type it was built for.
 */
using System;
using System.Collections;
using System.Threading;

namespace Jalnora.Common.Helpers.Devices
{
    public class ConnMan2005 : IConnectionManager
    {

        /// <summary>
        /// Cached result of GetDeviceList; it is valid only for the type stored in m_DevicesType.
        /// </summary>
        public DeviceList m_Devices;

        private DEVICE_TYPE m_DevicesType;

        ConManClassWrapper moduleConManClass;

        public ConManClassWrapper ConnManagerServer
        {
            get { return moduleConManClass; }
            set { moduleConManClass = value; }
        }

        #region IConnectionManager Members

        /// <summary>
        /// Built once per type and cached. A call with a different type rebuilds the list.
        /// </summary>
        public DeviceList GetDeviceList(DEVICE_TYPE type)
        {
            if (m_Devices == null || m_DevicesType != type)
            {
                DeviceList devices = new DeviceList();
                moduleConManClass = new ConManClassWrapper();
                // The enumeration locale comes from the current thread culture. If enumerating
                // with it throws, the call is retried once with 1033, and a second failure
                // propagates to the caller.
                int lcid = Thread.CurrentThread.CurrentCulture.LCID;
                IEnumerator platformenum;
                try
                {
                    platformenum = moduleConManClass.EnumeratePlatformObjects((uint)lcid);
                }
                catch
                {
                    platformenum = moduleConManClass.EnumeratePlatformObjects(1033);
                }
                while (platformenum.MoveNext())
                {
                    object currentplatform = platformenum.Current;
                    IEnumerator deviceenum = moduleConManClass.EnumerateDeviceObjects(currentplatform);
                    while (deviceenum.MoveNext())
                    {
                        object currentdevice = deviceenum.Current;
                        string id = moduleConManClass.GetDeviceId(currentdevice);
                        string name = moduleConManClass.GetDeviceName(currentdevice);
                        // The Device constructor sets IsSmartPhone from the device name, and the
                        // type filter below relies on that flag.
                        Device dev = new Device(id, name, this);
                        // NetCF accepts every device, PHONE_2005 only smartphones, and PPC_2005
                        // only non-smartphones. Devices whose name starts with "Windows CE" are
                        // skipped for every type.
                        if (type == DEVICE_TYPE.NetCF || (type == DEVICE_TYPE.PHONE_2005 && dev.IsSmartPhone) || (type == DEVICE_TYPE.PPC_2005 && !dev.IsSmartPhone))
                        {
                            if (!name.StartsWith("Windows CE"))
                            {
                                dev.IDevice = currentdevice;
                                IEnumerator propenum = moduleConManClass.EnumeratePropertyObjects(currentdevice);
                                while (propenum.MoveNext())
                                {
                                    object current = propenum.Current;
                                    // Property ids and values are upper-cased, so the id matching
                                    // and the "TRUE" test are case-insensitive. Properties other
                                    // than the three handled below are ignored.
                                    string itemid = moduleConManClass.GetPropertyId(current).ToUpper();
                                    if (itemid != null)
                                    {
                                        string itemval = moduleConManClass.GetPropertyValue(current);
                                        itemval = itemval != null ? itemval.ToUpper() : "";
                                        switch (itemid)
                                        {
                                            case "EMULATOR":
                                                dev.IsEmulator = itemval == "TRUE";
                                                break;
                                            case "OS_VERSION":
                                                dev.OSVersion = itemval;
                                                break;
                                            case "CPUNAME":
                                                dev.CPUName = itemval;
                                                break;
                                        }
                                    }
                                }
                                // PHONE_2005 devices whose OSVersion starts with "4000" are left
                                // out; other types keep every device that passed the earlier
                                // filters.
                                if (type != DEVICE_TYPE.PHONE_2005 || !dev.OSVersion.StartsWith("4000"))
                                {
                                    devices.Add(dev);
                                }
                            }
                        }
                    }
                }
                // Cached only once the whole list is built, so a failed call leaves no list behind.
                m_Devices = devices;
                m_DevicesType = type;
            }
            return m_Devices;
        }

        /// <summary>
        /// Repeats the discovery walk of GetDeviceList without caching and stops at the first
        /// device that passes the same filters and whose Name equals deviceId. The comparison is
        /// against the name, not the Id, and it is case-sensitive.
        /// </summary>
        public Device GetDevice(string deviceId, DEVICE_TYPE type)
        {
            moduleConManClass = new ConManClassWrapper();
            int lcid = Thread.CurrentThread.CurrentCulture.LCID;
            IEnumerator platformenum;
            try
            {
                platformenum = moduleConManClass.EnumeratePlatformObjects((uint)lcid);
            }
            catch
            {
                platformenum = moduleConManClass.EnumeratePlatformObjects(1033);
            }
            Device ret = null;
            // brk becomes true only on a match and ends both loops. Because ret is overwritten for
            // every visited device, it must be reset afterwards when nothing matched.
            bool brk = false;
            while (platformenum.MoveNext() && !brk)
            {
                object currentplatform = platformenum.Current;
                IEnumerator deviceenum = moduleConManClass.EnumerateDeviceObjects(currentplatform);
                while (deviceenum.MoveNext() && !brk)
                {
                    object currentdevice = deviceenum.Current;
                    string id = moduleConManClass.GetDeviceId(currentdevice);
                    string name = moduleConManClass.GetDeviceName(currentdevice);
                    ret = new Device(id, name, this);
                    if (type == DEVICE_TYPE.NetCF || (type == DEVICE_TYPE.PHONE_2005 && ret.IsSmartPhone) || (type == DEVICE_TYPE.PPC_2005 && !ret.IsSmartPhone))
                    {
                        if (!name.StartsWith("Windows CE"))
                        {
                            ret.IDevice = currentdevice;
                            IEnumerator propenum = moduleConManClass.EnumeratePropertyObjects(currentdevice);
                            while (propenum.MoveNext())
                            {
                                object current = propenum.Current;
                                string itemid = moduleConManClass.GetPropertyId(current).ToUpper();
                                if (itemid != null)
                                {
                                    string itemval = moduleConManClass.GetPropertyValue(current);
                                    itemval = itemval != null ? itemval.ToUpper() : "";
                                    switch (itemid)
                                    {
                                        case "EMULATOR":
                                            ret.IsEmulator = itemval == "TRUE";
                                            break;
                                        case "OS_VERSION":
                                            ret.OSVersion = itemval;
                                            break;
                                        case "CPUNAME":
                                            ret.CPUName = itemval;
                                            break;
                                    }
                                }
                            }
                            if (type != DEVICE_TYPE.PHONE_2005 || !ret.OSVersion.StartsWith("4000"))
                            {
                                brk = deviceId == ret.Name;
                            }
                        }
                    }
                }
            }
            // If nothing matched, this is null.
            if (!brk)
            {
                ret = null;
            }
            return ret;
        }

        public void TerminateProcess(uint handle)
        {
            moduleConManClass.TerminateProcess(handle);
        }

        /// <summary>
        /// Relies on the wrapper's list layout: index 0 is the exited flag and index 1 is the exit
        /// code as uint, which is converted to int here.
        /// </summary>
        public bool GetProcessExitCode(int handle, out int code)
        {
            ArrayList result = moduleConManClass.GetProcessExitCode((uint)handle);
            code = (int)((uint)result[1]);
            return (bool)result[0];
        }

        public uint StartProcess(string Target, string Arguments)
        {
            return moduleConManClass.StartProcess(Target, Arguments);
        }

        /// <summary>
        /// A COMException from the wrapper is reported as GxDirectoryExistsException. Other
        /// exceptions are swallowed and the call returns normally.
        /// </summary>
        public void CreateDirectory(string DestinationDir)
        {
            try
            {
                moduleConManClass.CreateDirectory(DestinationDir);
            }
            catch (System.Exception e)
            {
                if (e is System.Runtime.InteropServices.COMException)
                {
                    throw new GxDirectoryExistsException();
                }
            }
        }

        /// <summary>
        /// The size output l is always 0. A COMException becomes GxNoSuchFileException. On any
        /// other exception fileAttributes stays 0, which Device.FileExists reads as a missing file.
        /// </summary>
        public void GetFileInfo(string DestinationDir, out System.IO.FileAttributes fileAttributes, out ulong l)
        {
            l = 0;
            fileAttributes = 0;
            try
            {
                fileAttributes = moduleConManClass.GetFileInfo(DestinationDir);
            }
            catch (System.Exception e)
            {
                if (e is System.Runtime.InteropServices.COMException)
                {
                    throw new GxNoSuchFileException();
                }
            }
        }

        /// <summary>
        /// Passes the interop object that discovery stored on the Device; discovery sets IDevice
        /// only on devices that pass the type and name filters.
        /// </summary>
        public bool ConnectDevice(Device device)
        {
            return moduleConManClass.ConnectDevice(device.IDevice);
        }

        /// <summary>
        /// Always returns true without examining either path.
        /// </summary>
        public bool NewerFile(string file, string fullDestFile)
        {
            return true;
        }

        public void SendFile(string file, string fullDestFile)
        {
            moduleConManClass.SendFile(file, fullDestFile);
        }
        public void ReceiveFile(string deviceFile, string desktopFile)
        {
            moduleConManClass.ReceiveFile(deviceFile, desktopFile);
        }
        public void RemoveFile(string deviceFile)
        {
            moduleConManClass.RemoveFile(deviceFile);
        }
        /// <summary>
        /// Splits the key at the first and the last backslash. For example,
        /// "HKLM\Software\App\Path" gives hive HKLM (0x80000002), subkey "Software\App" and value
        /// name "Path". A key with no backslash, or with only one so that no value name remains,
        /// yields an empty string.
        /// </summary>
        public string ReadRegKey(string regkey, object idevice)
        {
            uint hKey = 0;
            int reginipath;
            int regkeypath = regkey.IndexOf('\\');
            if (regkeypath == -1)
            {
                return "";
            }
            string top = regkey.Substring(0, regkeypath);
            top = top.ToUpper();
            // The hive name is matched case-insensitively against four abbreviations. Any other
            // name leaves hKey at 0, and the query still goes ahead.
            switch (top)
            {
                case "HKCR":
                    hKey = 0x80000000;
                    break;
                case "HKCU":
                    hKey = 0x80000001;
                    break;
                case "HKLM":
                    hKey = 0x80000002;
                    break;
                case "HKU":
                    hKey = 0x80000003;
                    break;
            }
            reginipath = regkey.LastIndexOf('\\');
            if (reginipath != -1 && reginipath > regkeypath)
            {
                string subkey, value;
                subkey = regkey.Substring(regkeypath + 1, reginipath - regkeypath - 1);
                value = regkey.Substring(reginipath + 1);
                try
                {
                    // An unsupported value type surfaces as FileNotFoundException and becomes an
                    // empty string; other exceptions propagate.
                    return moduleConManClass.RegistryGetValue(hKey, subkey, value);
                }
                catch (System.IO.FileNotFoundException)
                {
                    //Swallow file not found...
                }
            }
            return "";
        }
        #endregion

    }
}
