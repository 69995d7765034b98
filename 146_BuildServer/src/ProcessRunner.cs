/*
 * Runs one MSBuild build as a child process and relays its output. Start builds the command line
 * and launches the process with redirected streams. Send scans each output chunk for marker lines
 * that trigger sending navigation files, and also forwards the chunk whole as an OutputMessage.
 * When the process exits, the Exited handler sends the shared output files and an
 * EndedBuildMessage, then clears the running flag that QueueListener's Worker polls. Because these
 * callbacks run on other threads, they first copy the worker's ExecutionData into their own thread
 * slot so messages carry the right ids.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using BuildServer.Data;
using System.Xml.XPath;
using System.Collections.Generic;

namespace BuildServer
{
    class ProcessRunner
    {
        internal ProcessRunner(ExecutionData context)
        {
            m_context = context;
        }

        /// <summary>
        /// Stored in m_lastState by Cancel and reported as EndedBuildMessage.State; otherwise State
        /// stays 0.
        /// </summary>
        const int CANCELED = 999;
        const string IAR_OBJ_LST_FILE = "iar_objs.xml";

        Process m_CurrentProcess;
        ExecutionData m_context;
        bool m_running;
        int m_exitCode;
        int m_lastState;

        /// <summary>
        /// Uses the configured MSBuildPath when set, else MsBuild.exe in the folder of the assembly
        /// that defines object.
        /// </summary>
        private string m_msBuildPath
        {
            get
            {
                if (!string.IsNullOrEmpty(BuildServerConfig.Instance.MSBuildPath))
                {
                    return BuildServerConfig.Instance.MSBuildPath;
                }

                return Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "MsBuild.exe");
            }
        }

        private string m_parameters = string.Empty;
        private string m_target = "Buildall";
        private string m_kbLocation;

        /// <summary>
        /// Parent of the folder holding this assembly; passed to the build as the GXInstall
        /// property.
        /// </summary>
        private string m_elderenPath = new DirectoryInfo(RootFolder).Parent.FullName;
        private string m_productMsBuild = Path.Combine(RootFolder, "BuildServer.msbuild");

        public string Target
        {
            get
            {
                return m_target;
            }
            set
            {
                m_target = value;
            }
        }

        public string KbLocation
        {
            get
            {
                return m_kbLocation;
            }
            set
            {
                m_kbLocation = value;
            }
        }

        public string Parameters
        {
            get
            {
                return m_parameters;
            }
            set
            {
                m_parameters = value;
            }
        }

        /// <summary>
        /// Set from the process's exit code in the Exited handler, which overwrites any value
        /// assigned here.
        /// </summary>
        public int ExitCode
        {
            get
            {
                return m_exitCode;
            }
            set
            {
                m_exitCode = value;
            }
        }

        private static string RootFolder
        {
            get
            {
                return new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
            }
        }

        internal bool IsRunning()
        {
            bool running;
            lock (this)
            {
                running = m_running;
            }
            return running;
        }
        /// <summary>
        /// Sets the canceled state before killing, so the Exited handler, which waits on the same
        /// lock and runs after this returns, reports State 999. The running flag is cleared here at
        /// once, so Worker's IsRunning loop can end before that handler has finished.
        /// </summary>
        internal void Cancel()
        {
            lock (this)
            {
                m_lastState = CANCELED;
                if (m_running)
                {
                    m_CurrentProcess.Kill();
                }
                m_running = false;
            }
        }

        public int BuildCommandTask
        {
            get;
            set;
        }

        /// <summary>
        /// Writes one line to the build's standard input; does nothing if no process is running or
        /// it has already exited.
        /// </summary>
        public void SendMessageToTask(string msg)
        {
            lock (this)
            {
                if (!m_running || m_CurrentProcess == null || m_CurrentProcess.HasExited)
                {
                    return;
                }
                m_CurrentProcess.StandardInput.WriteLine(msg);
                m_CurrentProcess.StandardInput.Flush();
            }
        }

        /// <summary>
        /// Example arguments: "&lt;root&gt;\BuildServer.msbuild" /t:Buildall
        /// /p:GXInstall="&lt;parent of root&gt;" /p:KbLocation="&lt;KbLocation&gt;" followed by
        /// Parameters as given. Handlers are attached before Process.Start, and BeginOutputReadLine
        /// and BeginErrorReadLine are needed for the data events to fire. If Start returns false,
        /// the process is dropped and m_running stays false, so IsRunning reports the build as
        /// finished.
        /// </summary>
        internal void Start()
        {
            lock (this)
            {
                m_CurrentProcess = new Process();
                m_CurrentProcess.StartInfo.FileName = m_msBuildPath;
                string args = string.Format("\"{0}\" /t:{1} /p:GXInstall=\"{2}\" /p:KbLocation=\"{3}\" {4}", m_productMsBuild, Target, m_elderenPath, m_kbLocation, m_parameters);
                m_CurrentProcess.StartInfo.WorkingDirectory = RootFolder;
                m_CurrentProcess.StartInfo.Arguments = args;
                m_CurrentProcess.StartInfo.CreateNoWindow = true;
                m_CurrentProcess.StartInfo.UseShellExecute = false;
                m_CurrentProcess.StartInfo.RedirectStandardOutput = true;
                m_CurrentProcess.StartInfo.RedirectStandardError = true;
                m_CurrentProcess.StartInfo.RedirectStandardInput = true;
                m_CurrentProcess.OutputDataReceived += new DataReceivedEventHandler(proc_DataReceived);
                m_CurrentProcess.ErrorDataReceived += new DataReceivedEventHandler(proc_DataReceived);

                // Without EnableRaisingEvents the Exited event is not raised, and the running flag
                // would never be cleared.
                m_CurrentProcess.EnableRaisingEvents = true;
                m_CurrentProcess.Exited += new EventHandler(m_CurrentProcess_Exited);

                if (m_CurrentProcess.Start())
                {
                    m_CurrentProcess.BeginOutputReadLine();
                    m_CurrentProcess.BeginErrorReadLine();
                    m_running = true;
                }
                else
                {
                    m_CurrentProcess = null;
                }
            }
        }

        void m_CurrentProcess_Exited(object sender, EventArgs e)
        {
            lock (this)
            {
                // Runs on a thread other than the worker, so it adopts the worker's ExecutionData;
                // otherwise MessageHelper would read blank ids.
                ExecutionContext.Data = m_context;
                m_exitCode = m_CurrentProcess.ExitCode;

                {                    
                    OutputFilesMessage msg = new OutputFilesMessage();
                    // Packs the SHARED_FOLDER subfolder of KbLocation into an OutputFilesMessage,
                    // sent before the final message.
                    msg.Data.LoadFrom(Path.Combine(KbLocation, "SHARED_FOLDER"));
                    MessageHelper.Send(msg);
                }

                EndedBuildMessage endMsg = new EndedBuildMessage();
                // Success is true only for exit code 0; State carries 999 if Cancel ran first.
                endMsg.Success = m_exitCode == 0;
                endMsg.Task = BuildCommandTask;
                endMsg.State = m_lastState;
                endMsg.ExitCode = m_exitCode;
                MessageHelper.Send(endMsg);

                // m_running is cleared last, so after a normal exit Worker keeps polling until
                // both messages have been sent.
                m_CurrentProcess.Dispose();
                m_CurrentProcess = null;
                m_running = false;
            }
        }

        /// <summary>
        /// Standard output and standard error both land here; e.Data is null when a stream ends,
        /// which Send ignores.
        /// </summary>
        void proc_DataReceived(object sender, DataReceivedEventArgs e)
        {
            Send(e.Data);
        }

        /// <summary>
        /// Each chunk is logged at Trace level, scanned line by line for markers, then sent
        /// unchanged as one OutputMessage. After leading whitespace, a marker line is "&gt;L"
        /// followed, once escapes are undone, by "&gt;I" or "&gt;G" and a payload:
        /// "&gt;L&gt;I3,1,..." calls ProcessIPC("3,1,...") and "&gt;L&gt;G5" calls ProcessIAR("5").
        /// Other "&gt;x" types and one-character lines are skipped.
        /// </summary>
        void Send(string output)
        {
            lock (this)
            {
                if (output != null)
                {
                    Logger.WriteLine(output, Logger.Level.Trace);
                    // Same reason as in the Exited handler: this runs on a stream-reading thread,
                    // not the worker's.
                    ExecutionContext.Data = m_context;
                    char[] newLineSeparators = new char[] { '\n' };
                    foreach (string a in output.Split(newLineSeparators))
                    {
                        string line = a.TrimStart();
                        if (line.Length > 1)
                        {
                            if (line[0] == '>')
                            {
                                char type = line[1];
                                line = UnescapeReturn(line.Substring(2));
                                switch (type)
                                {
                                    case 'L':
                                        if (line.StartsWith(">I"))
                                        {
                                            ProcessIPC(line.Substring(2));
                                        }
                                        else if (line.StartsWith(">G"))
                                        {
                                            ProcessIAR(line.Substring(2));
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    OutputMessage msg = new OutputMessage();
                    msg.Message = output;
                    msg.Type = OutputMessageType.All;
                    MessageHelper.Send(msg);
                }
            }
        }

        /// <summary>
        /// Only payloads that parse as an integer lead to NotifyIAR.
        /// </summary>
        private void ProcessIAR(string data)
        {
            int output = -1;
            if (int.TryParse(data, out output))
            {
                NotifyIAR(output);
            }
        }

        /// <summary>
        /// Once iar_objs.xml in KbLocation can be opened, it is sent whole. Then each Object
        /// element's ObjNavig path, taken relative to KbLocation, is sent if that file exists. Any
        /// failure is logged and stops the remaining sends.
        /// </summary>
        void NotifyIAR(int result)
        {
            try
            {
                if (WaitUnlocked(IarPath))
                {
                    NavigationResponseMessage data = new NavigationResponseMessage();
                    data.FileName = IAR_OBJ_LST_FILE;
                    data.FileContent = File.ReadAllBytes(IarPath);
                    MessageHelper.Send(data);

                    //extract paths from xml
                    using (FileStream fs = new FileStream(IarPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default, true))
                        {
                            // The file content is wrapped in a Root element so that several
                            // top-level Object elements form one XML document.
                            string xml = "<Root>" + sr.ReadToEnd() + "</Root>";
                            using (StringReader stringReader = new StringReader(xml))
                            {
                                XPathDocument doc = new XPathDocument(stringReader);
                                XPathNavigator nav = doc.CreateNavigator();
                                XPathNodeIterator elems = nav.Select("/Root/Object");
                                while (elems.MoveNext())
                                {
                                    string navPath = ReadStr(elems.Current, "ObjNavig");
                                    string fullPath = Path.Combine(KbLocation, navPath);
                                    if (File.Exists(fullPath))
                                    {
                                        data = new NavigationResponseMessage();
                                        data.FileName = navPath;
                                        data.FileContent = File.ReadAllBytes(fullPath);
                                        MessageHelper.Send(data);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        string IarPath
        {
            get
            {
                return Path.Combine(KbLocation, IAR_OBJ_LST_FILE);
            }
        }

        /// <summary>
        /// Returns false at once if the file is missing. Otherwise it tries to open the file up to
        /// 100 times, 10 ms apart, so it gives up after about a second of failures. A successful
        /// open is closed and followed by one more 10 ms pause before returning true.
        /// </summary>
        static bool WaitUnlocked(string xmlPath)
        {
            if (!File.Exists(xmlPath))
            {
                return false;
            }

            int retries = 100;
            while (retries > 0)
            {
                try
                {
                    using (StreamReader fs = File.OpenText(xmlPath))
                    {
                        fs.Close();
                    }
                    System.Threading.Thread.Sleep(10);
                    return true;
                }
                catch
                {
                    --retries;
                    System.Threading.Thread.Sleep(10);
                }
            }
            return false;
        }


        /// <summary>
        /// Expects seven comma-separated fields; Split is capped at 7, so the last field keeps any
        /// further commas. Fields 0 to 4 are read as dbms, language, object language, call type and
        /// ide. The last field holds the object name, and only the part before its first semicolon
        /// is used. Any parse or file error is swallowed, so bad lines send nothing.
        /// </summary>
        private void ProcessIPC(string data)
        {
            try
            {
                string[] parts = data.Split(new char[] { ',' }, 7);
                if (parts.Length == 7)
                {
                    int dbms = int.Parse(parts[0]);
                    int language = int.Parse(parts[1]);
                    int object_language = int.Parse(parts[2]);
                    int callType = int.Parse(parts[3]);
                    int ide = int.Parse(parts[4]);
                    string objectName = parts[6];
                    string[] data2 = objectName.Split(';');
                    string navName;
                    string navPath;
                    // With an "nvg:" prefix, the name's own comma-separated fields give isSpc and
                    // navName, and the path is a "nav:" key built from the numbers, e.g.
                    // "nav:1,1,0,3,0". isSpc stays 0 if its field is not a plain integer, and
                    // names with fewer than two fields are dropped.
                    if (data2[0].StartsWith("nvg:"))
                    {
                        string[] parts2 = data2[0].Split(',');
                        int isSpc = 0;
                        if (parts2.Length < 2)
                        {
                            return;
                        }
                        int.TryParse(parts2[0].Trim(), out isSpc);
                        navName = parts2[1].Trim();
                        navPath = string.Format(@"nav:{0},{1},{2},{3},{4}", language, object_language, callType, dbms, isSpc);
                    }
                    else
                    {
                        // Otherwise the path is built from language and dbms with zero padding:
                        // language 1, dbms 3 and "obj.spc" give "GXSPC001\GEN03\NVG\obj.xml".
                        navName = data2[0].Trim().Replace(".spc", "");
                        navPath = string.Format(@"GXSPC{0:D3}\GEN{1:D2}\NVG\{2}.xml", language, dbms, navName);
                    }

                    if (File.Exists(Path.Combine(KbLocation, navPath)))
                    {
                        NavigationResponseMessage msg = new NavigationResponseMessage();
                        msg.FileName = navPath;
                        msg.FileContent = File.ReadAllBytes(Path.Combine(KbLocation, navPath));
                        MessageHelper.Send(msg);                
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns \n, \r and \\ into newline, carriage return and backslash. For any other escaped
        /// character the backslash is dropped and the character kept, so "a\tb" becomes "atb". A
        /// backslash at the very end is kept, so "x\" stays "x\".
        /// </summary>
        private static string UnescapeReturn(string value)
        {
            IDictionary<char, char> replace = new Dictionary<char, char>();
            replace.Add('n', '\n');
            replace.Add('r', '\r');
            replace.Add('\\', '\\');

            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < value.Length)
            {
                int b = value.IndexOf('\\', i);
                if (b == -1 || b + 1 >= value.Length)
                {
                    sb.Append(value.Substring(i));
                    break;
                }

                sb.Append(value.Substring(i, b - i));
                if (replace.Keys.Contains(value[b + 1]))
                {
                    sb.Append(replace[value[b + 1]]);
                    i = b + 2;
                }
                else
                {
                    i = b + 1;
                }
            }

            return sb.ToString();
        }

        static string ReadStr(XPathNavigator nav, string xpath)
        {
            return ReadStr(nav, xpath, string.Empty);
        }

        /// <summary>
        /// Returns the value of the first node that xpath matches relative to nav, or defaultValue
        /// (empty in the two-argument form) when nothing matches.
        /// </summary>
        static string ReadStr(XPathNavigator nav, string xpath, string defaultValue)
        {
            XPathNodeIterator iter = nav.Select(xpath, nav);
            if (iter.MoveNext())
            {
                return iter.Current.Value;
            }
            return defaultValue;
        }
    }
}
