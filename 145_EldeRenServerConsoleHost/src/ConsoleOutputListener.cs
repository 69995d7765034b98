/*
 * Sends messages from the shared output service to the console and to the trace log. Each
 * line-level call ends in LogMessage. LogMessage puts a DateTime.Now timestamp on the console line
 * and passes the plain text to TraceManager.Info. Warning and error calls add a "WARNING!: " or
 * "ERROR!: " prefix and change the console colour while they log. The StartSection and EndSection
 * overloads all pass through to their fullest form, whose output uses only sectionName.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;

namespace EldeRen.Server.ConsoleHost
{
	internal class ConsoleOutputListener : IOutputTarget
	{
		#region private
		/// <summary>
		/// Any failure while writing or tracing is caught and reported once on standard error, and
		/// a failure there is swallowed too, so logging never throws to its caller.
		/// </summary>
		private void LogMessage(string message)
		{
			try
			{
				System.Console.WriteLine(string.Format("{0}:{1}", DateTime.Now, message));
				Jalnora.Common.Tracing.TraceManager.Info(message);
			}
			catch
			{
				try
				{
					System.Console.Error.WriteLine(string.Format("ERROR!: Could not log message: {0}", message));
				}
				catch
				{
				}
			}
		}
		#endregion

		#region IOutputTarget Members
		public void StartSection(string sectionName)
		{
			StartSection(sectionName, sectionName);
		}

		public void StartSection(string sectionId, string sectionName)
		{
			StartSection(sectionId, sectionName, false);
		}

		public void StartSection(string sectionName, bool reuseSection)
		{
			StartSection(sectionName, sectionName, reuseSection);
		}

		public void StartSection(string sectionId, string sectionName, bool reuseSection)
		{
			// The name is printed once as it is, and then again with a timestamp by LogMessage.
			System.Console.WriteLine(sectionName);
			LogMessage(sectionName);
		}

		public void EndSection(string sectionName, bool success)
		{
			EndSection(sectionName, sectionName, success);
		}

		public void EndSection(string sectionId, string sectionName, bool success)
		{
			LogMessage(sectionName);
		}

		public void Clear()
		{
			System.Console.WriteLine();
		}

		public void Add(OutputError value)
		{
			switch (value.Level)
			{
				case MessageLevel.Error: AddErrorLine(value.Text); return;
				case MessageLevel.Warning: AddWarningLine(value.Text); return;
				// Highlight has no colour of its own, so it prints like the default level.
				case MessageLevel.Highlight: AddLine(value.Text); return;
				default: AddLine(value.Text); return;
			}
		}

		public void AddText(string value)
		{
			LogMessage(value);
		}

		public void AddLine(string value)
		{
			LogMessage(value);
		}

		public void AddWarningLine(string value)
		{
			ConsoleColor old = System.Console.ForegroundColor;
			System.Console.ForegroundColor = ConsoleColor.Yellow;
			// For example, "disk low" becomes "WARNING!: disk low", which shows in yellow as
			// "<time>:WARNING!: disk low".
			string msg = string.Format("WARNING!: {0}", value);
			LogMessage(msg);
			// The old colour is always restored, even when logging fails, because LogMessage
			// catches its own exceptions.
			System.Console.ForegroundColor = old;
		}

		public void AddErrorLine(string value)
		{
			ConsoleColor old = System.Console.ForegroundColor;
			System.Console.ForegroundColor = ConsoleColor.Red;
			string msg = string.Format("ERROR!: {0}", value);
			LogMessage(msg);
			System.Console.ForegroundColor = old;
		}

		public void AddAll(Jalnora.Common.Diagnostics.IOutputMessages output, bool textOnly)
		{
			// Nothing is written when there is no error text.
			if (string.IsNullOrEmpty(output.ErrorText)) return;

			ConsoleColor old = System.Console.ForegroundColor;
			System.Console.ForegroundColor = ConsoleColor.Red;
			string msg = string.Format("ERROR!: {0}", output.ErrorText);
			// The raw error text is written once with a timestamp, then LogMessage writes the
			// prefixed form, so two red lines appear.
			System.Console.WriteLine(string.Format("{0}:{1}", DateTime.Now, output.ErrorText));
			LogMessage(msg);
			System.Console.ForegroundColor = old;
		}

		public void Show()
		{
		}
		#endregion
	}
}
