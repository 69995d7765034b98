/*
 * A static logging facade over log4net. The static constructor configures a named repository from
 * a config file beside this assembly before any method runs. Each level method first checks that
 * its level is enabled, logs the message with the exception, and then logs the same message once
 * more for each inner exception down the chain. Initialize may be called again to point the shared
 * logger at another repository and file.
 */
using System;
using log4net.Config;
using System.Reflection;
using System.IO;

namespace Jalnora.Common.Tracing
{
    public class TraceManager
    {
        /// <summary>
        /// The one logger every level method writes to; each Initialize call replaces it.
        /// </summary>
        static log4net.ILog log;

        static TraceManager()
        {
            // Uses a fixed repository and logger name, and reads the logging config from the
            // folder this assembly was loaded from.
            Initialize("Elderen", Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName, "gxlogging.config"));
        }

        public static void Initialize(string loggerName, string configFile)
        {
            log4net.Repository.ILoggerRepository loggerRepository;
            // Reuses a repository that already has this name, so calling Initialize twice with the
            // same name does not try to create it again.
            if (log4net.Core.LoggerManager.RepositorySelector.ExistsRepository(loggerName))
            {
                loggerRepository = log4net.LogManager.GetRepository(loggerName);
            }
            else
            {
                loggerRepository = log4net.LogManager.CreateRepository(loggerName);
            }

            // ConfigureAndWatch reloads the settings whenever the file changes, so logging levels
            // can change while the process runs.
            log4net.Config.XmlConfigurator.ConfigureAndWatch(loggerRepository, new System.IO.FileInfo(configFile));

            // Fetches the logger from that repository under the same name, so loggerName names
            // both the repository and the logger.
            log = log4net.LogManager.GetLogger(loggerName, loggerName);
        }

        /// <summary>
        /// The one-argument overloads pass a null exception, so only the message is logged.
        /// </summary>
        public static void Debug(string message)                                
        {
            Debug(message, null);
        }
        public static void Debug(string message, Exception ex)        
        {        
            // Checked once up front, so a disabled level does no work. An exception that has two
            // nested inner exceptions gives three entries that share the same message.
            if (log.IsDebugEnabled)                                         
            {                                                               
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
        /// <summary>
        /// Same chain walk as Debug, at error level.
        /// </summary>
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
        /// <summary>
        /// Same chain walk as Debug, at warning level.
        /// </summary>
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
        /// <summary>
        /// Same chain walk as Debug, at information level.
        /// </summary>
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
        /// <summary>
        /// Same chain walk as Debug, at fatal level; every inner exception gets its own fatal
        /// entry.
        /// </summary>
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
