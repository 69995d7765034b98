using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Tracing;

namespace Jalnora.Common.Exceptions
{
    /// <summary>
    /// One place where the program logs the exceptions it catches. Each exception goes to the
    /// trace log at its severity; silent exceptions are not logged. The messages last shown to
    /// the user are kept as metadata for the next report.
    /// </summary>
    public static class ExceptionManager
    {
        private static string s_ConfigurationFile;
        private static readonly List<KeyValuePair<object, MessageLevel>> s_Metadata = new List<KeyValuePair<object, MessageLevel>>();
        private const int MaxMetadata = 20;

        /// <summary>
        /// The configuration file that holds the logging settings of the running program.
        /// </summary>
        public static string ConfigurationFile
        {
            get { return s_ConfigurationFile; }
            set
            {
                s_ConfigurationFile = value;
                if (!string.IsNullOrEmpty(value) && System.IO.File.Exists(value))
                    TraceManager.Initialize("Elderen", value);
            }
        }

        public static void LogException(Exception exception)
        {
            LogException(null, exception, GetExceptionSeverity(exception));
        }

        public static void LogException(Exception exception, MessageLevel level)
        {
            LogException(null, exception, level);
        }

        public static void LogException(string message, Exception exception)
        {
            LogException(message, exception, GetExceptionSeverity(exception));
        }

        public static void LogException(string message, Exception exception, MessageLevel level)
        {
            if (exception is GxSilentException)
                return;

            string text = message ?? (exception != null ? exception.Message : string.Empty);
            switch (level)
            {
                case MessageLevel.Off:
                    break;
                case MessageLevel.Warning:
                    TraceManager.Warn(text, exception);
                    break;
                case MessageLevel.Information:
                    TraceManager.Info(text, exception);
                    break;
                default:
                    TraceManager.Error(text, exception);
                    break;
            }
        }

        /// <summary>
        /// Logs an exception that ends the operation it came from; callers go on as after a
        /// failure.
        /// </summary>
        public static void HandleException(Exception exception)
        {
            AddMetadata(exception, GetExceptionSeverity(exception));
            LogException(exception);
        }

        /// <summary>
        /// Silent exceptions are Off, the project's own exceptions are errors unless they carry
        /// only warnings, and any other exception is an error.
        /// </summary>
        public static MessageLevel GetExceptionSeverity(Exception exception)
        {
            if (exception == null)
                return MessageLevel.Off;
            if (exception is GxSilentException)
                return MessageLevel.Off;
            IExceptionWithOutput withOutput = exception as IExceptionWithOutput;
            if (withOutput != null && withOutput.Output != null && !withOutput.Output.HasErrors && withOutput.Output.HasWarnings)
                return MessageLevel.Warning;
            return MessageLevel.Error;
        }

        /// <summary>
        /// Keeps what the user was last shown (a message or an exception), newest last.
        /// </summary>
        public static void AddMetadata(object data, MessageLevel level)
        {
            if (data == null)
                return;
            lock (s_Metadata)
            {
                s_Metadata.Add(new KeyValuePair<object, MessageLevel>(data, level));
                if (s_Metadata.Count > MaxMetadata)
                    s_Metadata.RemoveAt(0);
            }
        }
    }
}
