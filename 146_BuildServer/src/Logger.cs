/*
 * Writes console log lines filtered by level. It can be switched off, in which case output is held
 * in a buffer and printed in one piece when logging is switched back on.
 */
using System;
using System.Text;

namespace BuildServer
{
    static class Logger
    {
        /// <summary>
        /// Order matters: a message prints when its level is at or below m_verboseLevel, so with
        /// Warning set, Error and Warning print but Message and Trace are dropped.
        /// </summary>
        internal enum Level
        {
            Error,
            Warning,
            Message,
            Trace
        }

        internal static void WriteLine(string msg)
        {
            WriteLine(msg, Level.Message);
        }
        
        internal static void WriteLine(string msg, Level level)
        {
            if (level <= m_verboseLevel)
            {
                ConsoleWriteLine(msg);
            }
        }

        internal static void Write(string msg)
        {
            Write(msg, Level.Message);
        }

        internal static void Write(string msg, Level level)
        {
            if (level <= m_verboseLevel)
            {
                ConsoleWrite(msg);
            }
        }

        /// <summary>
        /// Recurses through InnerException, printing each message and stack trace at Error level,
        /// outermost first.
        /// </summary>
        internal static void LogException(Exception ex)
        {
            WriteLine(ex.Message, Level.Error);
            WriteLine(ex.StackTrace, Level.Error);
            if (ex.InnerException != null)
            {
                LogException(ex.InnerException);
            }
        }

        static bool m_enabled = true;
        static object _sync = new object();
        static StringBuilder m_buffer = new StringBuilder();
        /// <summary>
        /// Trace is the highest level, so by default everything prints.
        /// </summary>
        internal static Level m_verboseLevel = Level.Trace;
        
        internal static bool Enabled
        {
            // Only a change of state acts. Turning logging on writes the held text and starts an
            // empty buffer, under the same lock ConsoleWrite uses, so no write can slip in between
            // the flush and the re-enable.
            set
            {
                lock (_sync)
                {
                    if (value != m_enabled)
                    {
                        m_enabled = value;
                        if (value)
                        {
                            ConsoleWrite(m_buffer.ToString());
                            m_buffer = new StringBuilder();
                        }
                    }
                }
            }
        }

        static void ConsoleWriteLine(string msg)
        {
            ConsoleWrite(msg + "\n");
        }
        static void ConsoleWrite(string msg)
        {
            lock (_sync)
            {
                if (m_enabled)
                {
                    Console.Write(msg);
                }
                else
                {
                    m_buffer.Append(msg);
                }
            }
        }

    }
}
