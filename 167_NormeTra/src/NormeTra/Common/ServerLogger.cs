/*
 * Sends server lifecycle and startup-failure messages to two sinks: the TraceManager tracing layer
 * and the machine's Application event log under ProductName as the source. Each event-log write is
 * wrapped so that a failure there never reaches the caller.
 */
using System;
using System.Diagnostics;
using Jalnora.Common.Tracing;
using NormeTra.Common.Resources;
using System.Web;

namespace NormeTra.Common
{
	public class ServerLogger
	{
		public static string ProductName = "NormeTra";
		public const string GX_EXCEPTION = "GxException";

		#region NormeTra Logger

		/// <summary>
		/// GXServerLog creates this on first use and reuses it for every later event-log write.
		/// </summary>
		private static EventLog m_gxServerLog;
		private static EventLog GXServerLog
		{
			get
			{
				if (m_gxServerLog == null)
				{
					m_gxServerLog = new EventLog("Application", Environment.MachineName, ProductName);
				}
				return m_gxServerLog;
			}
		}

		#endregion

		/// <summary>
		/// Maps event-log severities onto trace levels: Error, FailureAudit and any unlisted value
		/// go to Error, Information and SuccessAudit go to Info, and Warning goes to Warn.
		/// Exceptions from tracing are swallowed.
		/// </summary>
		public static void WriteEntry(string message, EventLogEntryType type)
		{
			try
			{
				switch (type)
				{
					case EventLogEntryType.Error:
						TraceManager.Error(message);
						break;
					case EventLogEntryType.FailureAudit:
						TraceManager.Error(message);
						break;
					case EventLogEntryType.Information:
						TraceManager.Info(message);
						break;
					case EventLogEntryType.SuccessAudit:
						TraceManager.Info(message);
						break;
					case EventLogEntryType.Warning:
						TraceManager.Warn(message);
						break;
					default:
						TraceManager.Error(message);
						break;
				}
			}
			catch { }
		}

		public static void ApplicationStarted()
		{
			WriteEntry(Messages.FormatServerStartAt(ServerConfig.FullVersion, HttpRuntime.AppDomainAppPath), EventLogEntryType.Information);
			try
			{
				GXServerLog.WriteEntry(Messages.FormatServerStartAt(ServerConfig.FullVersion, HttpRuntime.AppDomainAppPath), EventLogEntryType.Information);
			}
			catch { }
		}

		public static void ApplicationEnded()
		{
			WriteEntry(Messages.FormatServerEndAt(HttpRuntime.AppDomainAppPath), EventLogEntryType.Information);
			try
			{
				// The end message is traced as Information but recorded in the event log as a
				// Warning.
				GXServerLog.WriteEntry(Messages.FormatServerEndAt(HttpRuntime.AppDomainAppPath), EventLogEntryType.Warning);
			}
			catch { }
		}

		public static void StartUpException(Exception ex)
		{
			TraceManager.Fatal("Error Starting " + ProductName, ex);
			try
			{
				GXServerLog.WriteEntry(ex.Message + "\r\n" + ex.StackTrace, EventLogEntryType.Error);
			}
			catch { }
			// Recursing on each inner exception gives every level of the exception chain its own
			// fatal trace and event-log entry.
			if (ex.InnerException != null)
			{
				StartUpException(ex.InnerException);
			}
		}
	}
}
