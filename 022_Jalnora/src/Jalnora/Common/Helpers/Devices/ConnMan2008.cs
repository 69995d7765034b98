/*
 * Finds device emulator images through an interop assembly that is loaded at run time and driven
 * entirely by reflection, and wraps each image in a Device. The constructor finds and loads the
 * assembly and resolves its interop types by name. GetDeviceList walks the SDK enumerator and,
 * within each SDK, its VMID enumerator, filters the images by device type and caches the result
 * together with that type. GetDevice looks a device up by name in that list, and ConnectDevice
 * connects and cradles the VMID object that GetDeviceList stored in Device.IDevice before handing
 * over to the base class.
 */
using System;
using System.Management;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Reflection;

namespace Jalnora.Common.Helpers.Devices
{
    /// <summary>
    /// ArrayList with a Device-typed indexer; Add still accepts any object, so the cast in the
    /// getter throws InvalidCastException for a non-Device item.
    /// </summary>
    public class DeviceList : System.Collections.ArrayList
    {
        /// <summary>
        /// The indexer is hidden with new, not overridden, so only callers holding a DeviceList
        /// reference get this typed view.
        /// </summary>
        public new Device this[int index]
        {
            get { return (Device)base[index]; }
            set { base[index] = value; }
        }
    }

    public class ConnMan2008 : ConnManRAPI
    {
        /// <summary>
        /// Null until the first GetDeviceList call; it is only valid together with m_DevicesType,
        /// which records the filter that built it.
        /// </summary>
        public DeviceList m_Devices = null;
        private DEVICE_TYPE m_DevicesType;

        /// <summary>
        /// A new manager instance is created on each cache rebuild, and the VMID objects stored in
        /// Device.IDevice come from it.
        /// </summary>
        private Object moduleConManClass = null;
        private System.Reflection.Assembly conMan;
        private System.Type IEnumManagerSDKs;
        private System.Type IEnumVMIDs;
        private System.Type IDeviceEmulatorManagerVMID;
        private System.Type DeviceEmulatorManagerClass;
        private System.Type IDeviceEmulatorManager;
        /// <summary>
        /// Assembly.LoadFrom throws if the DLL is in neither location, while GetType returns null
        /// for a missing type name, which only fails later when the type is used.
        /// </summary>
        public ConnMan2008()
        {
            string dllPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Microsoft Device Emulator/1.0/Microsoft.DeviceEmulatorManager.Interop.9.0.dll");
            if (!File.Exists(dllPath))
            {
                // Adding " (x86)" to the ProgramFiles path reaches the 32-bit program folder when
                // ProgramFiles resolves to the 64-bit one.
                dllPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)+" (x86)/", "Microsoft Device Emulator/1.0/Microsoft.DeviceEmulatorManager.Interop.9.0.dll");
            }

            conMan = System.Reflection.Assembly.LoadFrom(dllPath);

            DeviceEmulatorManagerClass = conMan.GetType("Microsoft.DeviceEmulatorManager.Interop.DeviceEmulatorManagerClass");
            IDeviceEmulatorManager = conMan.GetType("Microsoft.DeviceEmulatorManager.Interop.IDeviceEmulatorManager");
            IEnumManagerSDKs = conMan.GetType("Microsoft.DeviceEmulatorManager.Interop.IEnumManagerSDKs");
            IEnumVMIDs = conMan.GetType("Microsoft.DeviceEmulatorManager.Interop.IEnumVMIDs");
            IDeviceEmulatorManagerVMID = conMan.GetType("Microsoft.DeviceEmulatorManager.Interop.IDeviceEmulatorManagerVMID");

        }

        /// <summary>
        /// A non-emulator "Pocket PC Device" entry is always appended last, so the list is never
        /// empty even when no emulator is found. Asking for another type rebuilds the list and
        /// replaces the cached one.
        /// </summary>
        public override DeviceList GetDeviceList(DEVICE_TYPE type)
        {

            // The list is built once per device type. Later calls with the same type return the
            // cached list.
            if (m_Devices == null || m_DevicesType != type)
            {
                //On cache la liste => Performance !!!
                DeviceList devices = new DeviceList();
                moduleConManClass = DeviceEmulatorManagerClass.GetConstructor(new Type[] { }).Invoke(null); ;
                // The enumerator is used as a cursor: the current SDK is read first and MoveNext
                // is called afterwards.
                object allsdk = IDeviceEmulatorManager.GetMethod("EnumerateSDKs").Invoke(moduleConManClass, null);
                bool notAtEndSdk = true;
                try
                {
                    // The end of both enumerations is detected only by an exception from a
                    // reflected call, so any other failure also ends the loop quietly.
                    while (notAtEndSdk)
                    {
                        System.Reflection.MethodInfo moveNextMethodSDKs = IEnumManagerSDKs.GetMethod("EnumerateVMIDs");
                        Object enumManagerSDKs = moveNextMethodSDKs.Invoke(allsdk, null);
                        bool notAtEnd = true;
                        try
                        {
                            while (notAtEnd)
                            {
                                // An exception anywhere in this block ends the inner loop, so one
                                // unreadable entry stops the rest of that SDK's images.
                                try
                                {
                                    System.Reflection.MethodInfo getVMIDMethod = IEnumVMIDs.GetMethod("GetVMID");
                                    Object VMID = getVMIDMethod.Invoke(enumManagerSDKs, null);
                                    string vmID = (string)IDeviceEmulatorManagerVMID.GetMethod("get_VMID").Invoke(VMID, null);
                                    string name = (string)IDeviceEmulatorManagerVMID.GetMethod("get_Name").Invoke(VMID, null);

                                    Device device = new Device(vmID, name, this);
                                    // && binds tighter than ||, so NetCF takes every image,
                                    // PHONE_2005 takes only images that Device reports as
                                    // smartphones, and PPC_2005 takes only those it does not.
                                    if (type == DEVICE_TYPE.NetCF || type == DEVICE_TYPE.PHONE_2005 && device.IsSmartPhone || type == DEVICE_TYPE.PPC_2005 && !device.IsSmartPhone)
                                    {
                                        if (!name.StartsWith("Windows CE"))
                                        {
                                            device.IDevice = VMID;
                                            device.IsEmulator = true;
                                            // Example: a name containing "2003" gives "armv4" and
                                            // OS version "4000", and any other name gives "armv4i"
                                            // and "5000". ConnectDevice may later overwrite
                                            // CPUName.
                                            device.CPUName = name.IndexOf("2003") != -1 ? "armv4" : "armv4i";
                                            device.OSVersion = name.IndexOf("2003") != -1 ? "4000" : "5000";
                                            devices.Add(device);
                                        }
                                    }
                                    System.Reflection.MethodInfo moveMethodNext = IEnumVMIDs.GetMethod("MoveNext");
                                    moveMethodNext.Invoke(enumManagerSDKs, null);
                                }
                                catch
                                {
                                    notAtEnd = false;
                                }
                            }
                        }
                        finally
                        {
                            // This runs even when the loop ended through an exception, so the VMID
                            // enumerator is released whenever it implements IDisposable.
                            IDisposable disposableVMIDs = enumManagerSDKs as IDisposable;
                            if (disposableVMIDs != null)
                            {
                                disposableVMIDs.Dispose();
                            }
                        }
                        try
                        {
                            System.Reflection.MethodInfo moveMethodNextSDK = IEnumManagerSDKs.GetMethod("MoveNext");
                            moveMethodNextSDK.Invoke(allsdk, null);
                        }
                        catch
                        {
                            notAtEndSdk = false;
                        }
                    }
                }
                finally
                {
                    IDisposable disposableSDKs = allsdk as IDisposable;
                    if (disposableSDKs != null)
                    {
                        disposableSDKs.Dispose();
                    }
                }
                Device deefaultDevice = new Device("Pocket PC Device", "Pocket PC Device", this);
                deefaultDevice.IsEmulator = false;
                devices.Add(deefaultDevice);
                // The cache and its type are stored together only after a complete build, so an
                // exception that escapes above leaves the previous cache in place.
                m_Devices = devices;
                m_DevicesType = type;
            }
            return m_Devices;
        }

        /// <summary>
        /// deviceId is compared with Device.Name, not with the VMID; "Pocket PC Device", for
        /// example, matches the default entry. Any exception while building the list is swallowed,
        /// and the fallback device from the base class is marked as a non-emulator.
        /// </summary>
        public override Device GetDevice(string deviceId, DEVICE_TYPE type)
        {
            try
            {
                DeviceList devices = GetDeviceList(type);
                foreach (Device device in devices)
                {
                    if (device.Name == deviceId)
                    {
                        return device;
                    }
                }
            }
            catch (Exception)
            {
            }

            Device retVal = base.GetDevice(deviceId, type);
            retVal.IsEmulator = false;
            return retVal;
        }


        /// <summary>
        /// Expects device.IDevice to hold a VMID object from GetDeviceList. base.ConnectDevice is
        /// called whether or not Connect and Cradle succeed.
        /// </summary>
        public override bool ConnectDevice(Device device)
        {
            try
            {
                object VMID = device.IDevice;
                IDeviceEmulatorManagerVMID.GetMethod("Connect").Invoke(VMID, null);
                IDeviceEmulatorManagerVMID.GetMethod("Cradle").Invoke(VMID, null);
                // The CPU lookup is best effort: a parse error or a missing CpuCore node is
                // swallowed, and CPUName keeps the value set during enumeration.
                try
                {
                    string config = (string)IDeviceEmulatorManagerVMID.GetMethod("GetConfiguration").Invoke(VMID, null);

                    XmlDocument document = new XmlDocument();
                    document.LoadXml(config);
                    XmlNamespaceManager ns = new XmlNamespaceManager(document.NameTable);
                    // The prefix has to be registered because the XPath below qualifies every step
                    // with decfg.
                    ns.AddNamespace("decfg", "http://schemas.microsoft.com/DeviceEmulator/2006/01/DeCfg");
                    XmlElement cpu = (XmlElement)document.SelectSingleNode("/decfg:DeviceEmulator/decfg:Board/decfg:CpuCore", ns);
                    device.CPUName = cpu.InnerText;
                }
                catch
                {
                }

            }
            catch (Exception x)
            {
				// Only the inner exceptions are printed, from the first one down to the innermost;
				// the message of the outer exception itself is not written.
				while (x.InnerException!=null)
				{
					x = x.InnerException;
					Console.WriteLine(x.Message + " " + x.StackTrace);
				}
            }

            return base.ConnectDevice(device);
        }
    }
}
