/*
 * Reports facts about the host process: which executable it runs as, whether it is a batch build,
 * and its command line. IsSpecifier and IsGenerator are plain static flags set by callers; IsBatch
 * reads them, so it is only meaningful after they are set. The command line is queried once
 * through WMI and cached.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.IO;
using Jalnora.Common;
using System.ComponentModel;

namespace CaldaTro.Common.Helpers
{
	public static class GxProcess
	{
		public static bool IsGenexusIDE { get { return IsElderenIDE; } }

		public static bool IsElderenIDE { 
			get { return GetExecutableName().ToLower() == "elderen.exe"; } 
		}
		public static bool IsNormeTra { get { return ProductVersionHelper.IsGXserver; } }

		public static bool IsBatch { 
			get
			{
				return !IsSpecifier && !IsGenerator && GetExecutableName().ToLower() == "msbuild.exe";
			} 
		}
		
		private static string GetExecutableName()
		{
			return Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName);
		}

		public static bool IsSpecifier
		{
			get;
			set;
		}

		public static bool IsGenerator
		{
			get;
			set;
		}
		
		private static List<string> s_CommandLineArguments;
		public static IEnumerable<string> CommandLineArguments
		{
			get
			{
				if (s_CommandLineArguments == null)
				{
					try
					{
						// The list is assigned before the query, so when the E_FAIL error is
						// swallowed it stays empty and cached, and the query is never retried.
						s_CommandLineArguments = new List<string>();
						Process currentProcess = Process.GetCurrentProcess();
						using (var searcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + currentProcess.Id))
						{
							string commandLine = string.Empty;
							foreach(var obj in searcher.Get())
							{
								commandLine = obj["CommandLine"].ToString();
								break;
							}
							// Splitting is on spaces only, dropping empty pieces, with no special
							// handling of quotes: "a.exe  /x" gives two items.
							s_CommandLineArguments.AddRange(commandLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
						}
					}
					catch (Win32Exception x)
					{
						if (x.ErrorCode != unchecked((int)0x80004005)) // E_FAIL
						{
							throw;
						}
					}
				}

				return s_CommandLineArguments;
			}
		}
	}
}
