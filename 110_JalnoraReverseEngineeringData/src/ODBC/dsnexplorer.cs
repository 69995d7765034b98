/*
 * Builds two sorted lists of names from the local machine when it is constructed: ODBC data source
 * names and installed ODBC driver names. The data source names come from an ODBC.INI file and from
 * the registry. The constructor fills both lists and then sorts them, and the properties hand out
 * the same ArrayList instances.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using Microsoft.Win32;

namespace Jalnora.ReverseEngineering.Data.ODBC
{
	/// <summary>
	/// Descripción breve de DSNExplorer.
	/// </summary>
	public class DSNExplorer
	{

		private ArrayList dsnList;
		private ArrayList driverList;

		public DSNExplorer()
		{
			dsnList = new ArrayList();
			driverList = new ArrayList();
			// Data source names from both sources go into one list, and no duplicates are removed,
			// so a name found in both places appears twice.
			AddUserDSN();
			AddSystemDSN();
			LoadDrivers();
			SortLists();
		}

		public ArrayList DSNList
		{
			get{return dsnList;}
		}

		public ArrayList DriverList
		{
			get{return driverList;}
		}


		/// <summary>
		/// The value names under this registry key are the data source names. Any failure, such as
		/// a missing key, is swallowed, and the list keeps whatever it held before.
		/// </summary>
		private void AddSystemDSN()
		{
			try
			{
				RegistryKey masterKey = Registry.LocalMachine;
				string keyPath = @"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources";

				RegistryKey ActiveKey = masterKey.OpenSubKey(keyPath);
				ActiveKey.GetValueNames();
				dsnList.AddRange(ActiveKey.GetValueNames());
			}
			catch(Exception)
			{

			}
		}


		/// <summary>
		/// Reads the Directory value from the registry, appends \ODBC.INI, and reads the section
		/// headed by the exact line [ODBC 32 bit Data Sources]. Each line up to the next line that
		/// starts with '[' adds its text before '='. For example, the line "Sales=Some Driver" adds
		/// "Sales".
		/// </summary>
		private void AddUserDSN()
		{
			try
			{
				RegistryKey masterKey = Registry.LocalMachine;
				string keyPath = @"SYSTEM\CurrentControlSet\Control\Windows";
			
				RegistryKey ActiveKey = masterKey.OpenSubKey(keyPath);
				string val = (string)ActiveKey.GetValue("Directory");
				val += @"\ODBC.INI";
				StreamReader reader = File.OpenText(val);
				string txt = reader.ReadLine();
				// If the header or the closing '[' line is never found, ReadLine returns null at
				// the end of the file and the next call throws. The catch below ends the scan, and
				// any names already read stay in the list.
				while(! txt.Equals("[ODBC 32 bit Data Sources]"))
				{
					txt = reader.ReadLine();
				}

				txt = reader.ReadLine();
				while(! txt.StartsWith("["))
				{
					string[] split = txt.Split('=');
					dsnList.Add(split[0]);
					txt = reader.ReadLine();
				}
			}
			catch(Exception)
			{

			}
		}

		private void AddFileDSN()
		{
			try
			{
				RegistryKey reg = Registry.LocalMachine;
				string dsnPath = @"SOFTWARE\ODBC\ODBC.INI\ODBC File DSN";
				RegistryKey dsnKey = reg.OpenSubKey(dsnPath);
				string dsnDir = (string)dsnKey.GetValue("DefaultDSNDir");
				DirectoryInfo dsnInfo = new DirectoryInfo(dsnDir);
				dsnList.AddRange(dsnInfo.GetFiles());
			}
			catch(Exception)
			{

			}
		}

		/// <summary>
		/// Installed driver names are the value names under the ODBCINST.INI ODBC Drivers key. On
		/// failure the driver list stays empty.
		/// </summary>
		private void LoadDrivers()
		{
			try
			{
				RegistryKey driverMaster = Registry.LocalMachine;
				string driverKeyPath = @"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers";
				RegistryKey driverKey = driverMaster.OpenSubKey(driverKeyPath);
				driverList.AddRange(driverKey.GetValueNames());
			}
			catch(Exception)
			{

			}
		}

		private void SortLists()
		{
			dsnList.Sort();
			driverList.Sort();
		}


		
	}
}
