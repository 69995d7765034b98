/*
 * Declares the device-side exceptions, the Device model and DeviceManager, which is the static
 * entry point for discovering devices. Device is a thin handle that forwards every operation to
 * the IConnectionManager it was created with, passing itself or its interop object where needed.
 * DeviceManager tries ConnMan2005 first, then ConnMan2008, then ConnManRAPI, moving on whenever
 * the previous one throws. It records which fallbacks were taken in two static flags.
 */
using System.Collections;
using System.IO;

namespace Jalnora.Common.Helpers.Devices
{
    public class GxNoSuchDirectoryException : System.Exception
    {
        public GxNoSuchDirectoryException()
        {
        }
    }

    public class GxNoSuchFileException : System.Exception
    {
        public GxNoSuchFileException()
        {
        }
    }

    public class GxDirectoryExistsException : System.Exception
    {
        public GxDirectoryExistsException()
        {
        }
    }

    public class Device
    {
        public string TransportSettingsName;
        public string Id;
        public bool IsEmulator;
        public string Name;
        public string RemoteConManClientFile;
        public string RemoteConManClientPath;
        public IConnectionManager ConnMan;
        /// <summary>
        /// Interop device object set during discovery. Connect hands it over indirectly by passing
        /// this Device, and ReadRegKey passes it directly.
        /// </summary>
        public object IDevice;
        public string OSVersion;
        public string CPUName;
        public bool IsSmartPhone;
        public Device(string id, string name, IConnectionManager connman)
        {
            Id = id;
            Name = name;
            ConnMan = connman;
            // This is a case-insensitive substring test, so a name such as "My SmartPhone
            // Emulator" counts as a smartphone.
            IsSmartPhone = name.ToLower().IndexOf("smartphone") >= 0;
        }

        public void SendFile(string file, string fullDestFile)
        {
            this.ConnMan.SendFile(file, fullDestFile);
        }

        public bool NewerFile(string file, string fullDestFile)
        {
            return this.ConnMan.NewerFile(file, fullDestFile);
        }
        public void ReceiveFile(string deviceFile, string desktopFile)
        {
            ConnMan.ReceiveFile(deviceFile, desktopFile);
        }
        public void RemoveFile(string deviceFile)
        {
            ConnMan.RemoveFile(deviceFile);
        }
        /// <summary>
        /// Treats both an exception and zero attributes as "does not exist". With ConnMan2005, a
        /// failed lookup always ends in one of these two cases.
        /// </summary>
        public bool FileExists(string DestinationDir)
        {
            try
            {
                System.IO.FileAttributes fileAttributes;
                ulong l;
                this.ConnMan.GetFileInfo(DestinationDir, out fileAttributes, out l);
                return fileAttributes != 0;
            }
            catch
            {
                return false;
            }
        }

        public void GetFileInfo(string DestinationDir, out System.IO.FileAttributes fileAttributes, out ulong l)
        {
            this.ConnMan.GetFileInfo(DestinationDir, out fileAttributes, out l);
        }

        public bool Connect()
        {
            return ConnMan.ConnectDevice(this);
        }

        public bool GetProcessExitCode(int handle, out int code)
        {
            return ConnMan.GetProcessExitCode(handle, out code);
        }

        public uint StartProcess(string Target, string Arguments)
        {
            return ConnMan.StartProcess(Target, Arguments);
        }

        public void TerminateProcess(uint handle)
        {
            ConnMan.TerminateProcess(handle);
        }

        public void CreateDirectory(string DestinationDir)
        {
            ConnMan.CreateDirectory(DestinationDir);
        }

        public string ReadRegKey(string key)
        {
            return ConnMan.ReadRegKey(key, IDevice);
        }
    }

    public class DeviceManager
    {

        /// <summary>
        /// Cleared once the RAPI fallback is used, and never set back to true in this class.
        /// </summary>
        static bool cabSupport = true;
        /// <summary>
        /// Set false as soon as ConnMan2005 fails and never reset here, so it reports whether any
        /// earlier call in the process fell back.
        /// </summary>
        public static bool IsVS2003 = true;

        /// <summary>
        /// Every call starts again from ConnMan2005. Only an exception from ConnManRAPI reaches the
        /// caller.
        /// </summary>
        public static ArrayList GetDeviceList(DEVICE_TYPE type)
        {
            try
            {
                ConnMan2005 conMan2005 = new ConnMan2005();
                return conMan2005.GetDeviceList(type);
            }
            catch (System.Exception)
            {
                IsVS2003 = false;
                try
                {
                    ConnMan2008 connMan2008 = new ConnMan2008();
                    return connMan2008.GetDeviceList(type);
                }
                catch (System.Exception)
                {
                    cabSupport = false;
                    return new ConnManRAPI().GetDeviceList(type);
                }

            }
        }

        /// <summary>
        /// Uses the same fallback order and flag updates as GetDeviceList. A null returned by a
        /// manager that did not throw is passed back as is, with no further fallback.
        /// </summary>
        public static Device GetDevice(string deviceId, DEVICE_TYPE type)
        {
            try
            {
                return new ConnMan2005().GetDevice(deviceId, type);
            }
            catch (System.Exception)
            {
                IsVS2003 = false;
                try
                {
                    return new ConnMan2008().GetDevice(deviceId, type);
                }
                catch (System.Exception)
                {
                    cabSupport = false;
                    return new ConnManRAPI().GetDevice(deviceId, type);
                }
            }
        }

        public static bool CabSupport
        {
            get { return DeviceManager.cabSupport; }
        }

    }
}
