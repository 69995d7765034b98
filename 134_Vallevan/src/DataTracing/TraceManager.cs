/*
 * Wraps one log4net logger behind static level methods. The static constructor configures a
 * repository named DataTracing from DataTracing.xml, which sits beside this assembly, before any
 * method runs. Initialize can later point the shared logger at another repository and file. Each
 * level method writes the message with the exception, then writes it again for each inner
 * exception.
 */
using System;
using log4net;
using log4net.Config;
using System.IO;
using System.Reflection;

namespace DataTracing
{
	public class TraceManager
	{
		static TraceManager()
		{
			Initialize(
				@"DataTracing",
				Path.Combine(
					PathHelper.GetAssemblyDirectory(Assembly.GetExecutingAssembly()),
					@"DataTracing.xml")
				);
		}

		public static void Initialize(string loggerName, string configFile)
		{
			// An existing repository is reused, because creating one with a name already in use
			// fails. The cast assumes log4net's default repository selector.
			log4net.Repository.ILoggerRepository repository = ((log4net.Core.DefaultRepositorySelector)log4net.Core.LoggerManager.RepositorySelector).ExistsRepository(loggerName)
				? LogManager.GetRepository(loggerName)
				: LogManager.CreateRepository(loggerName);
			// ConfigureAndWatch reloads the settings whenever the file changes, so levels can be
			// changed without a restart.
			XmlConfigurator.ConfigureAndWatch(repository, new FileInfo(configFile));
			log = LogManager.GetLogger(loggerName, loggerName);
		}

		private static log4net.ILog log;

		public static void Debug(string message)
		{
			Debug(message, null);
		}

		public static void Debug(string message, Exception ex)
		{
			if (log.IsDebugEnabled)
			{
				// With one inner exception, two entries are written with the same message: the
				// outer exception and then the inner one. Error, Warn, Info and Fatal follow the
				// same pattern.
				log.Debug(message, ex);
				if (ex != null)
				{
					ex = ex.InnerException;
					while (ex != null)
					{
						log.Debug(message, ex);
						ex = ex.InnerException;
					}
				}
			}
		}
		public static void Error(string message)
		{
			Error(message, null);
		}


		public static void Error(string message, Exception ex)
		{
			if (log.IsErrorEnabled)
			{
				log.Error(message, ex);
				if (ex != null)
				{
					ex = ex.InnerException;
					while (ex != null)
					{
						log.Error(message, ex);
						ex = ex.InnerException;
					}
				}
			}

		}

		public static void Warn(string message)
		{
			Warn(message, null);
		}

		public static void Warn(string message, Exception ex)
		{
			if (log.IsWarnEnabled)
			{
				log.Warn(message, ex);
				if (ex != null)
				{
					ex = ex.InnerException;
					while (ex != null)
					{
						log.Warn(message, ex);
						ex = ex.InnerException;
					}
				}
			}
		}

		public static void Info(string message)
		{
			Info(message, null);
		}

		public static void Info(string message, Exception ex)
		{
			if (log.IsInfoEnabled)
			{
				log.Info(message, ex);
				if (ex != null)
				{
					ex = ex.InnerException;
					while (ex != null)
					{
						log.Info(message, ex);
						ex = ex.InnerException;
					}
				}
			}
		}

		public static void Fatal(string message)
		{
			Fatal(message, null);
		}

		public static void Fatal(string message, Exception ex)
		{
			if (log.IsFatalEnabled)
			{
				log.Fatal(message, ex);
				if (ex != null)
				{
					ex = ex.InnerException;
					while (ex != null)
					{
						log.Fatal(message, ex);
						ex = ex.InnerException;
					}
				}
			}
		}
	}
}
