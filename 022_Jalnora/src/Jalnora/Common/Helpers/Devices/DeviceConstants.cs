using System;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.VisualStudio.DeviceConnectivity.Interop;

namespace Jalnora.Common.Helpers.Devices
{
	/// <summary>
	/// Description of DeviceConstants.
	/// </summary>
	public enum DEVICE_TYPE
	{
			/// <summary>
			/// Explicit numbers; there is no member for 0.
			/// </summary>
			PHONE_2005	= 1,
			PPC_2005	= 2,
			PPC_2003	= 3,
			// Every device that runs the compact framework, phones and pocket PCs alike.
			NetCF	= 4
	}
	
	/// <summary>
	/// Sequential layout with 4-byte packing so the field order matches the native
	/// process-information block.
	/// </summary>
	[StructLayout(LayoutKind.Sequential,Pack=4)]
	struct PROCESS_INFO
	{
		public IntPtr       hProcess;
		public IntPtr       hThread;
		public int          dwProcessID;
		public int          dwThreadID;		
	}

	public delegate void RAPIAsynchronousConnectTimeoutHandler();

	public delegate void RAPIConnectedHandler();

	/// <summary>
	/// This interface establishes the methods a concrete class must implement
	/// to be able to perform operations in PPC/SP-IP devices.
	/// </summary>
	public interface IConnectionManager
	{
		DeviceList GetDeviceList(DEVICE_TYPE type);

		void TerminateProcess(uint handle);

		bool GetProcessExitCode(int handle, out int code);

		/// <summary>
		/// Returns a handle as uint, while GetProcessExitCode takes an int handle; callers convert
		/// between them.
		/// </summary>
		uint StartProcess(string Target, string Arguments);
		void CreateDirectory(string DestinationDir);
		/// <summary>
		/// Reports the attributes of a device path and a 64-bit value through l.
		/// </summary>
		void GetFileInfo(string DestinationDir, out FileAttributes fileAttributes, out UInt64 l);
		
		bool ConnectDevice(Device idevice);

		void SendFile(string file,string fullDestFile);
		
		bool NewerFile(string file,string fullDestFile);
		/// <summary>
		/// Recieves a file from device
		/// </summary>
		/// <param name="deviceFile">file in WindowsMobile/PPC device</param>
		/// <param name="desktopFile">file in desktop computer</param>
		void ReceiveFile(string deviceFile, string desktopFile);
		
		/// <summary>
		/// Remove a file from the device
		/// </summary>
		/// <param name="deviceFile">file in WindowsMobile/PPC device</param>
		void RemoveFile(string deviceFile);
		
		string ReadRegKey (string key, object idevice);
		
	}
}
