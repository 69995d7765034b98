/*
 * Starts a program with its standard output and error redirected and passes each line it writes to
 * OnLine. OnLine unescapes the line and tracks the current section. It then lets the ProcessLine
 * callback claim the line, or else writes it to CommonServices.Output. SetData names the sections
 * before Run. SetData and OnLine share m_Data and the section list under m_Lock, because stream
 * lines arrive on other threads. Cancel, Restart and OnExited set the state that Wait reads; Wait
 * reports success only for an uncancelled exit with code 0.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Architecture.Common.Threading
{
	/// <summary>
	/// Runs a helper process and sends every line it writes to the output, into the current
	/// section. A line "&lt;END&gt;" closes the section; a line naming one of the other sections
	/// makes it current. A ProcessLine callback that returns true takes the line for itself.
	/// </summary>
	public class ProcessRunner
	{
		public enum ProcessState { Idle, Building, Cancel, Exited }

		public const string EndSectionMark = "<END>";

		/// <summary>Set, when not null, each time a section ends.</summary>
		public static AutoResetEvent EndSectionEvent;

		/// <summary>Whether lines that switch section are shown too.</summary>
		public static bool DisplaySectionMsg = true;

		private readonly ProcessRunnerData m_Data;
		private readonly EventHandler m_Exited;
		/// <summary>
		/// Guards m_Data, m_OtherSections and m_ProcessLine, which SetData replaces while the
		/// output and error handlers read them.
		/// </summary>
		private readonly object m_Lock = new object();
		private List<string> m_OtherSections = new List<string>();
		private ProcessLine m_ProcessLine;
		private ProcessState m_State = ProcessState.Idle;
		private string m_FileName;
		private string m_Arguments;

		public ProcessRunner() : this(new ProcessRunnerData(false), null) { }

		public ProcessRunner(ProcessRunnerData data, EventHandler exited)
		{
			m_Data = data;
			m_Exited = exited;
			UnescapeEnabled = true;
		}

		public Process Process { get; private set; }
		public string WorkingDirectory { get; set; }
		/// <summary>Lines come %XX-escaped (MSBuild style) unless this is off.</summary>
		public bool UnescapeEnabled { get; set; }
		public bool SectionOpen { get; private set; }

		public void SetData(string firstSectionName, IEnumerable<string> otherSectionNames, ProcessLine processLine)
		{
			lock (m_Lock)
			{
				m_Data.Clear();
				m_Data.m_FirstSectionName = firstSectionName;
				m_Data.m_CurrentSection = firstSectionName;
				// The names are copied into a new list, so later changes to the caller's sequence
				// do not affect matching. A null sequence gives an empty list, so Contains in
				// OnLine never fails.
				m_OtherSections = otherSectionNames == null ? new List<string>() : new List<string>(otherSectionNames);
				m_ProcessLine = processLine;
				// A null first section starts the run with no section open.
				SectionOpen = firstSectionName != null;
			}
		}

		public ProcessState GetState()
		{
			return m_State;
		}

		public void SetState(ProcessState state)
		{
			m_State = state;
		}

		public bool Run(string fileName, string arguments)
		{
			m_FileName = fileName;
			m_Arguments = arguments;
			ProcessStartInfo info = new ProcessStartInfo(fileName, arguments);
			info.UseShellExecute = false;
			info.CreateNoWindow = true;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			if (!string.IsNullOrEmpty(WorkingDirectory))
				info.WorkingDirectory = WorkingDirectory;
			Process process = new Process();
			process.StartInfo = info;
			process.EnableRaisingEvents = true;
			// A null Data marks the end of the stream and is not passed on.
			process.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e) { if (e.Data != null) OnLine(e.Data, false); };
			process.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e) { if (e.Data != null) OnLine(e.Data, true); };
			process.Exited += OnExited;
			try
			{
				if (!process.Start())
					return false;
			}
			catch (Exception ex)
			{
				Trace.WriteLine("[ProcessRunner] " + fileName + ": " + ex.Message);
				return false;
			}
			Process = process;
			m_State = ProcessState.Idle;
			// Asynchronous reading begins only after the handlers are attached and Process is set.
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			return true;
		}

		/// <summary>Waits for the process to end; true when it exited with code 0.</summary>
		public bool Wait()
		{
			if (Process == null)
				return false;
			Process.WaitForExit();
			// A cancelled run counts as failed even if the process returned exit code 0.
			return m_State != ProcessState.Cancel && Process.ExitCode == 0;
		}

		public void Cancel()
		{
			m_State = ProcessState.Cancel;
			Kill();
		}

		/// <summary>Ends the running process and starts the same program again, with new arguments if given.</summary>
		public bool Restart(string arguments)
		{
			// Replaces any earlier Cancel state, so the killed process is not reported as
			// cancelled. Run then sets the state to Idle.
			m_State = ProcessState.Exited;
			Kill();
			return Run(m_FileName, arguments ?? m_Arguments);
		}

		public void AddWarningLine(string text)
		{
			IOutputService output = CommonServices.Output;
			if (output != null)
				output.AddWarningLine(text);
			Trace.WriteLine(text);
		}

		private void Kill()
		{
			try
			{
				if (Process != null && !Process.HasExited)
					Process.Kill();
			}
			catch (InvalidOperationException) { }
		}

		private void OnExited(object sender, EventArgs e)
		{
			// Cancel is kept so that Wait still returns false after the process exits.
			if (m_State != ProcessState.Cancel)
				m_State = ProcessState.Exited;
			CloseSection();
			if (m_Exited != null)
				m_Exited(sender, e);
		}

		private void CloseSection()
		{
			SectionOpen = false;
			AutoResetEvent endEvent = EndSectionEvent;
			if (endEvent != null)
				endEvent.Set();
		}

		private void OnLine(string text, bool isError)
		{
			// For example, "%3CEND%3E" becomes "<END>" and closes the section.
			if (UnescapeEnabled)
				text = Uri.UnescapeDataString(text);
			lock (m_Lock)
			{
				// Every line, including the end mark, marks the output as valid.
				m_Data.m_ValidOutput = true;
				if (text == EndSectionMark)
				{
					CloseSection();
					return;
				}
				if (m_OtherSections.Contains(text))
				{
					m_Data.m_CurrentSection = text;
					SectionOpen = true;
					// When DisplaySectionMsg is true, the section line itself continues to the
					// callback and the output.
					if (!DisplaySectionMsg)
						return;
				}
				if (m_ProcessLine != null && m_ProcessLine(text))
					return;
				IOutputService output = CommonServices.Output;
				if (output == null)
					return;
				IOutputTargetEx sections = output as IOutputTargetEx;
				// Lines are routed per section only for multiple-driver data on an output that
				// supports sections. Otherwise they go to the plain output.
				if (m_Data.IsMultipleDriver && sections != null && m_Data.m_CurrentSection != null)
				{
					if (isError) sections.AddErrorLine(m_Data.m_CurrentSection, text);
					else sections.AddLine(m_Data.m_CurrentSection, text);
				}
				else if (isError)
					output.AddErrorLine(text);
				else
					output.AddLine(text);
			}
		}
	}
}
