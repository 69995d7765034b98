using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;

namespace Jalnora.Common.Diagnostics
{
	public static class ProcessUtility
	{
		/// <summary>
		/// Kills the process <paramref name="processId"/> and every process it started, children first.
		/// A process that has already exited is skipped.
		/// </summary>
		public static void KillTree(int processId)
		{
			foreach (int childId in GetChildIds(processId))
				KillTree(childId);

			try
			{
				Process.GetProcessById(processId).Kill();
			}
			catch (ArgumentException) { } // already gone
			catch (InvalidOperationException) { }
		}

		private static IEnumerable<int> GetChildIds(int processId)
		{
			List<int> children = new List<int>();
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				using (var searcher = new ManagementObjectSearcher("SELECT ProcessId FROM Win32_Process WHERE ParentProcessId = " + processId))
					foreach (ManagementObject mo in searcher.Get())
						children.Add(Convert.ToInt32(mo["ProcessId"]));
			}
			else if (Directory.Exists("/proc"))
			{
				// /proc/<pid>/stat: "pid (name) state ppid ..."; the name may hold spaces, so read after the last ')'.
				foreach (string dir in Directory.GetDirectories("/proc"))
				{
					int pid;
					if (!int.TryParse(Path.GetFileName(dir), out pid))
						continue;
					try
					{
						string stat = File.ReadAllText(Path.Combine(dir, "stat"));
						string[] fields = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
						if (int.Parse(fields[1]) == processId)
							children.Add(pid);
					}
					catch (IOException) { }
					catch (UnauthorizedAccessException) { }
				}
			}
			return children;
		}
	}
}
