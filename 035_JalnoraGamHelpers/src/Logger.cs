/*
 * Keeps one shared logger that appends timestamped lines to a log file in a temporary folder. The
 * static constructor sets the category constants and builds both log paths. LoggerInstance creates
 * the single instance the first time it is read. Every write goes through Log(msg, path). That
 * method reads the whole file and then writes it back with the new line added. Any error during a
 * write is swallowed.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace Jalnora.Gam.Helpers
{
    public class Logger
    {
        public static string DefaultLogFilePath;

        public static string DebuggerLogFilePath;

        public static readonly string EXCEPTION_CATEGORY;

        public static readonly string TODO_CATEGORY;

        public static readonly string WARNING_MESSAGE;

        public static readonly string INFO_MESSAGE;

        static Logger()
        {
            EXCEPTION_CATEGORY = "EXC";
            TODO_CATEGORY = "TODO";
            WARNING_MESSAGE = "WNG";
            INFO_MESSAGE = "INF";
            _LoggerInstance = null;
            // If "temp" is unset or empty, the root of the system drive is used instead (where
            // there is no system folder, as on Mono under Linux, the system's temporary folder).
            string tempDirPath = Environment.GetEnvironmentVariable("temp");
            if (string.IsNullOrEmpty(tempDirPath))
            {
                tempDirPath = string.IsNullOrEmpty(Environment.SystemDirectory) ? Path.GetTempPath() : Path.GetPathRoot(Environment.SystemDirectory);
            }
            
            // One GUID is used for both paths, so DefaultLogFilePath and DebuggerLogFilePath name
            // the same GamLog_<guid>.log file, and Log and DebugLog output ends up interleaved
            // there.
            Guid id = Guid.NewGuid();
            Logger.DefaultLogFilePath = Path.Combine(tempDirPath, string.Format("GamLog_{0}.log", id));
            Logger.DebuggerLogFilePath = Path.Combine(tempDirPath, string.Format("GamLog_{0}.log", id));

        }

        private Logger()
        {
            // The private constructor is the only one, and it runs before any instance method. So
            // _ForceLog is already true whenever DebugLog checks it.
            _ForceLog = true;
        }
        public static Logger LoggerInstance
        {
            get
            {
                // The first read of this property creates the instance; every later read returns
                // that same object.
                if(_LoggerInstance != null)
                {
                    return _LoggerInstance;
                }

                return _LoggerInstance = new Logger();
            }
            
        }

        public void Log(string msg)
        {
            Log(msg, DefaultLogFilePath);
        }
        public void DebugLog(string category, string location, string msg)
        {
            // Because _ForceLog is true once an instance exists, this condition holds even with no
            // debugger attached, and every DebugLog call writes its line.
            if(Debugger.IsAttached || _ForceLog)
            {
                string line = string.Format("[{0}] {1} -> {2}", category, location, msg);

                Log(line, Logger.DebuggerLogFilePath);
            }
        }

        public void Log(string msg, string logFilePath)
        {
            // Every failure here, from creating, reading or rewriting the file, is caught and
            // ignored. Logging never throws to the caller, but the message is lost when that
            // happens.
            try
            {
                // The file is created first so the StreamReader below has something to open. If
                // creation fails, the reader throws and the outer catch drops the message.
                if (!File.Exists(logFilePath))
                {
                    try
                    {
                        StreamWriter sw = File.CreateText(logFilePath);
                        sw.Close();
                    }
                    catch
                    {
                    }
                }

                // Appending is done by reading the entire file and writing it back with one extra
                // line, so each call costs time in proportion to the file's size. The reader is
                // disposed before the writer opens the same path.
                string allText = string.Empty;
                using (StreamReader sr = new StreamReader(logFilePath))
                {
                    allText = sr.ReadToEnd();
                }
                
                using (StreamWriter sw = new StreamWriter(logFilePath))
                {
                    sw.Write(allText);
                    // An empty or null message writes a bare blank line with no timestamp, which
                    // is how AddLine works. Otherwise the month has no leading zero and ",000"
                    // appears as literal text after the seconds.
                    if (String.IsNullOrEmpty(msg))
                        sw.WriteLine();
                    else
                        sw.WriteLine("{0} - {1}", DateTime.Now.ToString("yyyy-M-dd HH:mm:ss,000"), msg);
                }
                
            }
            catch
            {

            }
        }

        public void AddLine()
        {
            Log(String.Empty);
        }

        private static bool _ForceLog;

        private static Logger _LoggerInstance;
    }
}
