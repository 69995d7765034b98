using System;
using log4net;

namespace Jalnora.ReverseEngineering.Config.Logger
{
	/// <summary>
	/// The reverse engineering log: one log4net logger shared by the wizard, its controls, engine and data access.
	/// </summary>
	public static class Log
	{
		private static readonly ILog log = LogManager.GetLogger("Jalnora.ReverseEngineering");

		public static bool IsDebugEnabled
		{
			get { return log.IsDebugEnabled; }
		}

		public static void Debug(string message)
		{
			log.Debug(message);
		}

		public static void Warn(string message)
		{
			log.Warn(message);
		}

		public static void Error(string message)
		{
			log.Error(message);
		}

		public static void Error(string message, Exception exception)
		{
			log.Error(message, exception);
		}
	}
}
