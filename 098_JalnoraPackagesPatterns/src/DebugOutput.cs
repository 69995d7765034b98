using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Packages.Patterns
{
	/// <summary>
	/// Indicates whether to send generation messages and errors to the Output window or not.
	/// </summary>
	public static class DebugOutput
	{
		/// <summary>
		/// Static, so one flag is shared across the whole process.
		/// </summary>
		private static bool m_ShowInOutput;

		/// <summary>
		/// Specifies whether to show generation messages and errors in the Output window. 
		/// </summary>
		public static bool ShowInOutput
		{
			get
			{
				return m_ShowInOutput;
			}

			set
			{
				m_ShowInOutput = value;
			}
		}

		internal static void Log(string message, Exception ex)
		{
			// Exceptions are always logged as warnings; the flag only controls the Output window
			// echo.
			ExceptionManager.LogException(message, ex,MessageLevel.Warning);

			if (ShowInOutput)
			{
				// An empty or null message writes no warning line, and a null exception writes no
				// error line.
				if (!string.IsNullOrEmpty(message))
				{
					CommonServices.Output.AddWarningLine(message);
				}

				if (ex != null)
				{
					CommonServices.Output.AddErrorLine(ex);
				}
			}
		}
	}
}
