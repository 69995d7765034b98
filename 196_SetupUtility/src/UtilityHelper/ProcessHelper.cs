/*
 * Splits a command line into program and arguments, runs the program with its output redirected,
 * copies stdout and stderr to the OutputWriter, and throws on a nonzero exit code.
 */
using System;
using System.Diagnostics;
using UtilityHelper.Common;

namespace UtilityHelper.ProcessHelper
{
	/// <summary>
	/// Runs a command line (-r): the program, then its arguments, printing what it writes.
	/// </summary>
	public class Runner
	{
		private readonly OutputWriter m_writer;

		public Runner(OutputWriter writer)
		{
			m_writer = writer;
		}

		public void Execute(string commandLine)
		{
			bool success = false;
			m_writer.StartSection("Run");
			try
			{
				string program = commandLine.Trim();
				string arguments = string.Empty;
				// A leading quote splits just after the closing quote: "C:\My Tools\a.exe" -x
				// gives the quoted path and -x. Otherwise the first space splits, so cmd /c dir
				// gives cmd and /c dir.
				int split = program.StartsWith("\"") ? program.IndexOf('"', 1) + 1 : program.IndexOf(' ');
				// With no space or no closing quote, split is not positive; a quoted program with
				// nothing after it makes split equal the length. In both cases the whole line
				// stays the program.
				if (split > 0 && split < program.Length)
				{
					arguments = program.Substring(split).Trim();
					program = program.Substring(0, split);
				}
				// Trim('"') drops the quotes that were kept for splitting; UseShellExecute must be
				// false for redirection to work.
				ProcessStartInfo info = new ProcessStartInfo(program.Trim('"'), arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
				using (Process process = Process.Start(info))
				{
					m_writer.AddText(process.StandardOutput.ReadToEnd());
					string errors = process.StandardError.ReadToEnd();
					process.WaitForExit();
					// Error text is reported even when the exit code is 0.
					if (errors.Length > 0)
						m_writer.AddErrorLine(errors);
					if (process.ExitCode != 0)
						throw new Exception(string.Format("'{0}' ended with exit code {1}", commandLine, process.ExitCode));
				}
				success = true;
			}
			finally
			{
				m_writer.EndSection("Run", success);
			}
		}
	}
}
