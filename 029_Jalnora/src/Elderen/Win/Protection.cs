/*
 * Wraps a native protection library through P/Invoke. The three-argument StartProtection stores
 * the run handle the library returns in a static field, and GetLicenseKey and the parameterless
 * EndProtection later read that field. Before each start, an optional "ProtectionKeepAliveTimeout"
 * user setting in HH:mm:ss form configures the library's keep-alive times. VerifyProtection hashes
 * the library file with SHA-384 and compares the Base64 text against a stored constant. Callers
 * start protection before asking for the license key, and ending protection resets the stored
 * handle to zero.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Cryptography;
using System.Resources;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers;


namespace Elderen.Win
{
	internal class Protection
	{
		internal const byte PROT_FLAG_SUCCESS = 0x01;
		private const int STARTPROT_OK = 1;
		/***************************************************/
		/* Current VERSION/LEVEL for IDE and Server 
		/***************************************************/
		public static Version CURRENT_IDE_VERSION = Version.Evolution3;
		public static Level CURRENT_IDE_LEVEL = Level.Full;

		public static Version CURRENT_SERVER_VERSION = Version.Evolution3;
		public static Level CURRENT_SERVER_LEVEL = Level.Full;

		/// <summary>
		/// Handle of the run started by the three-argument StartProtection. Zero means no active
		/// run, and GetLicenseKey and EndProtection() both test for zero.
		/// </summary>
		private static byte s_RunHandler = 0;
	
		private const string DLL_NAME = "AriTRP07.dll";
		
		[DllImport(DLL_NAME,EntryPoint="Config")]
		private static extern void Config (int intType,string strServerName);
		[DllImport(DLL_NAME, EntryPoint="SetLanguage")]
		private static extern void _SetLanguage(uint dwLCID);
		[DllImport(DLL_NAME,EntryPoint="StartProtBatch6")]
		private static extern int StartProt(byte nProd, byte nVer, byte nRunLevel, out byte nRunHandler);
		[DllImport(DLL_NAME, EntryPoint = "GetLicenseKey")]
		[return: MarshalAs(UnmanagedType.BStr)]
		private static extern string _GetLicenseKey(byte nRunHandler);
		[DllImport(DLL_NAME,EntryPoint="EndProt4")]
		private static extern int EndProt(byte nRunHandler);
		[DllImport(DLL_NAME,EntryPoint="GetLastErrorCode")]
		private static extern int _GetLastErrorCode();
		[DllImport(DLL_NAME, EntryPoint = "GetLastErrorTextUnicode")]
		[return: MarshalAs(UnmanagedType.LPWStr)]
		private static extern string _GetLastErrorText();
		[DllImport(DLL_NAME, EntryPoint = "SetKeepAliveTimes")]
		private static extern void SetKeepAliveTimes(int callElapse, int timeout);
	

		public enum Level
		{
			Full = 1 ,
			Beta = 3
		};

		public enum Product
		{
			EldeRen = 1,
			SmartDevices = 26,
			EldeRenTrial = 23,
			NormeTra = 25
		}

		public enum Version
		{
			None = 0,
			Evolution3 = 18
		}
		/// <summary>
		/// Any level other than Full, including values outside the enum, maps to "Beta".
		/// </summary>
		public static string LevelName(Level level)
		{
			switch (level)
			{
				case Level.Full:
					return "Full";
				default:
					return "Beta";
			}
		}

		public static void SetLanguage(CultureInfo cultureInfo)
		{
			// The culture's LCID is passed to the library as an unsigned value.
			_SetLanguage((uint)cultureInfo.LCID);
		}

		public static bool StartProtection(Product pi, Version vi, Level requiredRunLevel)
		{
			// Passing the static field as the out argument keeps the handle for EndProtection()
			// and GetLicenseKey().
			return StartProtection(pi, vi, requiredRunLevel, out s_RunHandler);
		}
		public static bool StartProtection(Product pi, Version vi, Level requiredRunLevel, out byte runHandler)
		{
			return StartProtection((byte) pi, vi, requiredRunLevel, out runHandler);
		}
		public static bool StartProtection(byte pi, Version vi, Level requiredRunLevel, out byte runHandler)
		{
			string timeout = ConfigurationHelper.GetUserSetting("ProtectionKeepAliveTimeout", "");
			if (!String.IsNullOrEmpty(timeout))
			{
				//timeout format HH:mm:ss
				string[] times = timeout.Split(new char[] { ':' });
				// A value without exactly three integer parts is ignored, and the keep-alive times
				// are left unchanged.
				if (times.Length == 3)
				{
					int hh, mm, ss;
					if (Int32.TryParse(times[0], out hh) && Int32.TryParse(times[1], out mm) && Int32.TryParse(times[2], out ss))
					{
						// Converts to milliseconds. For example, "00:05:30" gives (0*60+5)*60+30 =
						// 330 s, so callElapse is 330000 and totalTimeout is 350000, which is 20
						// seconds past the call interval.
						int callElapse = ((((hh * 60) + mm) * 60) + ss) * 1000;
						int totalTimeout = callElapse + 20000;
						SetKeepAliveTimes(callElapse, totalTimeout);
					}
				}
			}

			int nRes = StartProt(pi, (byte)vi, (byte)requiredRunLevel, out runHandler);
			if (nRes != STARTPROT_OK)
			{
				// On failure the handle is forced to zero whatever the library wrote, so the
				// static field again means "no active run".
				runHandler = 0;
				return false;
			}

			return true;
		}

		public static void EndProtection()
		{
			// Ends the run only when one is active, then clears the handle so that repeated calls
			// do nothing.
			if (s_RunHandler != 0)
			{
				EndProtection(s_RunHandler);
				s_RunHandler = 0;
			}
		}

		public static void EndProtection(byte runHandler)
		{
			// The result of EndProt is discarded.
			EndProt(runHandler);
		}

		public static bool VerifyProtection()
		{
			// Looks next to the executable first, then in the web bin folder, and returns false
			// when the library is in neither.
			string dllPath = Path.Combine(PathHelper.StartupPath, DLL_NAME);
			if (!File.Exists(dllPath))
			{
				dllPath = Path.Combine(PathHelper.WebBinPath, DLL_NAME);
				if (!File.Exists(dllPath))
					return false;
			}

			string dllHash;
			using (FileStream fs = File.OpenRead(dllPath))
			{
				HashAlgorithm algorithm;
				// If creating the CryptoServiceProvider throws, the managed SHA-384 implementation
				// computes the same hash instead.
				try
				{
					algorithm = new SHA384CryptoServiceProvider();
				}
				catch
				{
					algorithm = new SHA384Managed();
				}

				dllHash = System.Convert.ToBase64String(algorithm.ComputeHash(fs));
			}

			// Ordinal comparison of the Base64 hashes, so any change to the file's bytes gives
			// false.
			return dllHash.Equals(ProtectionData.DLL_HASH);
		}

		public static string GetLastError()
		{
			return _GetLastErrorText();
		}

		public static int GetLastErrorCode()
		{
			return _GetLastErrorCode();
		}

		public static void SetConfig(int i, string s)
		{
			Config(i, s);
		}
		public static string GetLicenseKey()
		{
			// Without an active run from the three-argument StartProtection, returns an empty
			// string and does not call into the library.
			if (s_RunHandler == 0) return string.Empty;
			return _GetLicenseKey(s_RunHandler);
		}
	}


}
