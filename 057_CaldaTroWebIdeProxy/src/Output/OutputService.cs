/*
 * Collects IDE output per web session and hands it to the browser side on request. Every write
 * goes through the Output property, which asks SessionService for the current session id and
 * appends an OutputMessage to that session's OutputMessageList in a static dictionary. Clients
 * later drain a list with PopMessageForSession, which can poll until something arrives. Each
 * OutputMessageList guards its items with its own lock, while the dictionary and the Handled flag
 * share one static lock, so every OutputService instance sees the same per-session buffers. Each
 * message added to a list is also passed to Logger, which appends it to a text file when output
 * logging is on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.Build;
using CaldaTro.WebIdeProxy.Helpers;
using CaldaTro.WebIdeProxy.Services;
using Jalnora.Common.Helpers.IO;
using System.IO;
using System.Threading;
using CaldaTro.WebIdeProxy.IDE_Configuration;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace CaldaTro.WebIdeProxy.Output
{
    /// <summary>
    /// Serves both as a single output target and as a multiple-output target; GetOutput returns
    /// this same object for any id, so all named outputs end up in the same session buffers.
    /// </summary>
    public class OutputService : IOutputTarget, IMultipleOutputTarget
    {
        /// <summary>
        /// Polling bounds for PopMessageForSession when waitFor is set: up to 40 sleeps of 500 ms,
        /// about 20 seconds, before a possibly empty list is returned.
        /// </summary>
        private const int MESSAGE_BLOCKS_COUNT = 40;
        private const int MESSAGE_BLOCKS_TIME = 500;

        /// <summary>
        /// Shared instance used by LogException; its message storage is the same static dictionary
        /// that any other instance uses.
        /// </summary>
        public static OutputService Instance
        {
            get
            {
                return OutputService.m_instance;
            }
        }

        /// <summary>
        /// Reads the exception from the event args through its "Ex" member with PropertyAccessor
        /// rather than a typed cast, and does nothing if that value is missing or is not an
        /// Exception.
        /// </summary>
        public void GXHttpHandler_OnApplicationException(object sender, EventArgs e)
        {
            Exception exception = PropertyAccessor.GetValue(e, "Ex") as Exception;
            if (exception != null)
            {
                LogException(exception);
            }
        }

        /// <summary>
        /// Backed by a static field, so setting it on one instance changes it for all; reads and
        /// writes take the static lock.
        /// </summary>
        public bool Handled
        {
            get
            {
                bool result;
                lock (m_syncRoot)
                    result = m_appExceptionsHandled;
                return result;
            }
            set
            {
                lock (m_syncRoot)
                    m_appExceptionsHandled = value;
            }
        }

        /// <summary>
        /// Walks the inner-exception chain from outermost to innermost, writing each message and
        /// stack trace both to the common output service and to this service's Log, with a
        /// "---&gt;" line between levels. The Log copies reach the session buffer only when
        /// LogToOutputWindow is on.
        /// </summary>
        internal void LogException(Exception ex)
        {
            while (ex != null)
            {
                Jalnora.Architecture.Common.Services.CommonServices.Output.AddErrorLine(ex.Message);
                Instance.Log(ex.Message);
                Jalnora.Architecture.Common.Services.CommonServices.Output.AddErrorLine(ex.StackTrace);
                Instance.Log(ex.StackTrace);
                if (ex.InnerException != null)
                {
                    Jalnora.Architecture.Common.Services.CommonServices.Output.AddErrorLine("--->");
                    Instance.Log(("--->"));
                }
                ex = ex.InnerException;
            }
        }

        /// <summary>
        /// Resolves the buffer for the caller's session. When SessionService reports no session it
        /// returns a new list attached to nothing, so messages added through it never reach a
        /// client, though OutputMessageList.Add still passes them to Logger.
        /// </summary>
        private OutputMessageList Output
        {
            get
            {
                string sessionId;
                if (!GetSession(out sessionId)) return new OutputMessageList();
                return GetOutputForSession(sessionId);
            }
        }

        /// <summary>
        /// Creates the session's list on first use under the static lock, so two threads asking for
        /// the same new session get the same list.
        /// </summary>
        internal OutputMessageList GetOutputForSession(string session)
        {
            OutputMessageList result;
            lock (m_syncRoot)
            {
                if (!m_output.ContainsKey(session))
                    m_output[session] = new OutputMessageList();
                result = m_output[session];
            }
            return result;
        }

        internal bool GetSession(out string sessionId)
        {
            return WebIdeProxy.Services.SessionService.GetInstance().GetSession(out sessionId);
        }

        public List<OutputMessage> PopMessageForSession(string sessionId)
        {
            return PopMessageForSession(sessionId, false);
        }

        /// <summary>
        /// Lowercases the id before lookup, so buffers are found only under lowercase keys. Without
        /// waitFor it returns after one attempt; with it, it retries every 500 ms until a non-empty
        /// list is drained or 40 attempts pass. The static lock is held only for the check and not
        /// during the sleep, so writers can add in between. An unknown session yields an empty list
        /// and, unlike GetMessages, creates no entry.
        /// </summary>
        public List<OutputMessage> PopMessageForSession(string sessionId, bool waitFor)
        {
            int count = 0;
            sessionId = sessionId.ToLower();
            List<OutputMessage> list = new List<OutputMessage>();
            while (count < OutputService.MESSAGE_BLOCKS_COUNT)
            {
                lock (m_syncRoot)
                {
                    if (m_output.ContainsKey(sessionId))
                        list = GetMessages(sessionId).PopMessages();

                    if (list != null && list.Count > 0 || !waitFor) return list;
                }
                count++;
                Thread.Sleep(OutputService.MESSAGE_BLOCKS_TIME);
            }

            return list;
        }

        /// <summary>
        /// Returns the live list for the current session, creating it if needed, or a detached
        /// empty list when there is no session.
        /// </summary>
        public OutputMessageList GetCurrentMessages()
        {
            string sessionId;
            if (!GetSession(out sessionId)) return new OutputMessageList();
            return GetMessages(sessionId);
        }

        /// <summary>
        /// Uses the same create-on-demand lookup as GetOutputForSession, so calling it with an
        /// unseen id registers an empty buffer for that id.
        /// </summary>
        public OutputMessageList GetMessages(string id)
        {
            OutputMessageList result;

            lock (m_syncRoot)
            {
                if (!m_output.ContainsKey(id))
                    m_output[id] = new OutputMessageList();
                result = m_output[id];
            }

            return result;
        }

        public void AddCommand(string commandData)
        {
            Output.Add(new OutputMessage(OutputMessage.OutputMessageType.Command, commandData));
        }

        public void AddUIEvent(string eventId, string eventArgs)
        {
            Output.Add(new OutputMessage(OutputMessage.OutputMessageType.UIEvent, eventId, eventArgs));
        }

        /// <summary>
        /// Log messages carry an empty event id. OutputMessageList.Add keeps them out of the buffer
        /// unless LogToOutputWindow is set, and then stores them as plain Message entries.
        /// </summary>
        public void Log(string msg)
        {
            Output.Add(new OutputMessage(OutputMessage.OutputMessageType.Log, "", msg));
        }

        /// <summary>
        /// Expects seven comma-separated fields: navigation index, kbVer, table type, table id and
        /// state first, with the file reference in the seventh; the split limit of 7 keeps any
        /// commas inside that last field. For example, with model Id 7, index 3 and file reference
        /// "Customer.spc", the spc branch gives name "Customer" and uri
        /// "GXSPC007\GEN03\NVG\Customer.xml". Messages with another field count are ignored without
        /// output, while any exception on the way, such as a non-numeric field, becomes an "Invalid
        /// IPC Message" error line.
        /// </summary>
        public void NotifyNavigation(string data)
        {
            NavigationResponse response;
            try
            {
                string[] m = data.Split(new char[] { ',' }, 7);
                if (m.Length == 7)
                {
                    int nvI = int.Parse(m[0]);
                    int kbVer = int.Parse(m[1]);
                    int tableType = int.Parse(m[2]);
                    int tableId = int.Parse(m[3]);
                    int state = int.Parse(m[4]);
                    string outFn = m[6];

                    GxContext context = SessionService.GetInstance().GetContext();
                    EntityKey ekey = CalroRaServices.ModelInformation.GetObjectKey(tableType, tableId);
                    KBModel kbModel = context.KnowledgeBase.InnerKB.GetModel(EntityKey.CreateKey<KBModel>(kbVer));

                    // if the file name starts with "nvg:" it is a navigation file reference, otherwise it's file.spc

                    string name = null, uri = null;
                    // Only the text before the first ';' of the file reference is used.
                    string[] parts = outFn.Split(';');
                    if (parts[0].StartsWith("nvg:"))
                    {
                        //xsl + nvg, we need info from both to resolve file name
                        string[] splits = parts[0].Split(',');
                        // Returns with no UI event and no error line.
                        if (splits.Length < 2) return; //Inconsistency!!
                        int nvi;
                        int.TryParse(splits[0].Trim(), out nvi);
                        name = splits[1].Trim();
                        uri = String.Format("nav:{0},{1},{2},{3},{4}", kbModel.Id, tableType, tableId, nvI, nvi);
                    }
                    else
                    {
                        // Every ".spc" occurrence is removed from the name, and the uri pads
                        // kbModel.Id to three digits and nvI to two.
                        name = parts[0].Trim().Replace(".spc", "");
                        uri = string.Format("GXSPC{0:D3}\\GEN{1:D2}\\NVG\\{2}.xml", kbModel.Id, nvI, name);
                    }

                    response = new NavigationResponse();
                    response.Name = name;
                    response.Uri = uri;
                    response.Key = new GxEntityKey(ekey).Serialize();
                    response.Status = (int)state + 1; // Since NavigationState starts with None and Consistency starts with Ok

                    AddUIEvent("NavigationResponse", response.ToJson());
                }
            }
            catch
            {
                AddErrorLine("Invalid IPC Message:" + data);
            }
        }

        /// <summary>
        /// Sends the raw result first, then reads the impact-analysis list from the IAR file of the
        /// current knowledge base and emits one NavigationResponse per table, with its status
        /// mapped by MapStatus.
        /// </summary>
        public void NotifyIAR(int result)
        {
            AddUIEvent("IARResult", "{\"Result\":" + result + "}");
            GxContext context = SessionService.GetInstance().GetContext();

            List<ImpactAnalysisResult> results = new List<ImpactAnalysisResult>();
            CaldaTro.Common.IarInterpreter.LoadIarList(CaldaTro.Common.IarInterpreter.GetIarPath(context.KnowledgeBase.InnerKB), results);
            NavigationResponse response;
            foreach (ImpactAnalysisResult r in results)
            {
                response = new NavigationResponse();
                response.Name = r.TableName;
                response.Uri = r.NavigPath;
                response.Key = new GxEntityKey(new EntityKey(CaldaTro.Common.ObjClass.Table, r.TableId)).Serialize();
                response.Status = MapStatus(r.Status);

                AddUIEvent("NavigationResponse", response.ToJson());
            }
        }

        /// <summary>
        /// Matches exactly and case-sensitively; any other text, including null or "ok", maps to
        /// None.
        /// </summary>
        static int MapStatus(string stat)
        {
            switch (stat)
            {
                case "OK":
                    return (int)CaldaTro.WebIdeProxy.Build.ConsistencyState.Ok;
                case "Warning":
                    return (int)CaldaTro.WebIdeProxy.Build.ConsistencyState.Warning;
                case "Error":
                    return (int)CaldaTro.WebIdeProxy.Build.ConsistencyState.Error;
            }

            return (int)CaldaTro.WebIdeProxy.Build.ConsistencyState.None;
        }
        #region IOutputTarget Members

        public void StartSection(string name)
        {
            StartSection(name, false);
        }

        /// <summary>
        /// Queues a StartSection marker that carries only the section name.
        /// </summary>
        public void StartSection(string name, bool reuseSection)
        {
            Output.Add(new OutputMessage(OutputMessage.OutputMessageType.StartSection, name));
        }

        /// <summary>
        /// Appends the outcome to the name, so "Build" with success false is stored as "Build
        /// Failed.".
        /// </summary>
        public void EndSection(string name, bool success)
        {
            Output.Add(new OutputMessage(OutputMessage.OutputMessageType.EndSection, name + (success ? " Success." : " Failed.")));
        }

        /// <summary>
        /// Does not empty the buffer; it queues a Clear message for the client to act on.
        /// </summary>
        public void Clear()
        {
            Output.Add(new OutputMessage(OutputMessage.OutputMessageType.Clear, string.Empty));
        }

        public void Add(Jalnora.Common.Diagnostics.OutputError msg)
        {
            Output.Add(new OutputMessage(OutputMessage.OutputMessageType.Error, msg.Text));
        }

        /// <summary>
        /// Adds the specified message into the output window.
        /// </summary>
        /// <param name="msg">message to write</param>
        public void Add(BaseMessage msg)
        {
            // Levels other than Error, Information and Warning go through AddText, which, unlike
            // the line variants, adds no leading newline.
            switch (msg.Level)
            {
                case MessageLevel.Error:
                    AddErrorLine(msg.Text);
                    break;
                case MessageLevel.Information:
                    AddLine(msg.Text);
                    break;
                case MessageLevel.Warning:
                    AddWarningLine(msg.Text);
                    break;
                default:
                    AddText(msg.Text);
                    break;
            }
        }

        public void AddText(string value)
        {
            Output.Add(new OutputMessage(OutputMessage.OutputMessageType.Message, value));
        }

        public void AddLine(string value)
        {
            Output.Add(new OutputMessage(OutputMessage.OutputMessageType.Message, String.Format("\n{0}", value)));
        }

        public void AddWarningLine(string value)
        {
            Output.Add(new OutputMessage(OutputMessage.OutputMessageType.Warning, String.Format("\n{0}", value)));
        }

        public void AddErrorLine(string value)
        {
            Output.Add(new OutputMessage(OutputMessage.OutputMessageType.Error, String.Format("\n{0}", value)));
        }

        public void AddAll(IOutputMessages output, bool textOnly)
        {
            foreach (BaseMessage item in output)
            {
                Add(item);
            }
        }

        public void Show()
        {
        }

        #endregion

        #region IMultipleOutputTarget Members

        /// <summary>
        /// Records each id only once, but raises OutputAdded on every call, including for ids
        /// already present, and always returns true.
        /// </summary>
        public bool AddOutput(string outputId)
        {
            if (!m_outputsId.Contains(outputId))
                m_outputsId.Add(outputId);
            if (m_OutputAdded != null)
                m_OutputAdded(this, new OutputTargetEventArgs (outputId, this));
            return true;
        }

        public IOutputTarget GetOutput(string outputId)
        {
            return this;
        }

        /// <summary>
        /// Yields the ids lazily from the live list, in the order they were first added.
        /// </summary>
        public IEnumerable<string> OutputIds
        {
            get
            {
                foreach (string id in m_outputsId)
                    yield return id;
            }
        }

        /// <summary>
        /// Handlers are stored per instance while message buffers are static, so a handler on
        /// Instance is not raised by AddOutput calls on another OutputService object.
        /// </summary>
        public event EventHandler<OutputTargetEventArgs> OutputAdded
        {
            add { m_OutputAdded += value; }
            remove { m_OutputAdded -= value; }
        }

        private readonly List<string> m_outputsId = new List<string>();
        #endregion

        #region IOutputTarget Members


        /// <summary>
        /// These overloads drop sectionId and delegate by name, so sections are tracked only by
        /// their names.
        /// </summary>
        public void StartSection(string sectionId, string sectionName)
        {
            StartSection(sectionName);
        }

        public void StartSection(string sectionId, string sectionName, bool reuseSection)
        {
            StartSection(sectionName, reuseSection);
        }

        public void EndSection(string sectionId, string sectionName, bool success)
        {
            EndSection(sectionName, success);
        }

        #endregion

        #region Output Message List
        /// <summary>
        /// Buffer of one session's messages. Each member takes the list's own lock, which
        /// PopMessageForSession acquires while already holding the static service lock.
        /// </summary>
        public class OutputMessageList
        {
            internal readonly object m_syncRoot = new object();

            #region List
            public int IndexOf(OutputMessage item)
            {
                int result;
                lock (m_syncRoot)
                    result = m_list.IndexOf(item);
                return result;
            }

            public void Insert(int index, OutputMessage item)
            {
                // Insert, Add and the indexer setter report the message to Logger; RemoveAt,
                // Remove and Clear do not.
                Logger.Instance.Log(item);
                lock (m_syncRoot)
                    m_list.Insert(index, item);
            }

            public void RemoveAt(int index)
            {
                lock (m_syncRoot)
                    m_list.RemoveAt(index);
            }

            internal OutputMessage this[int index]
            {
                get
                {
                    OutputMessage result;
                    lock (m_syncRoot)
                        result = m_list[index];
                    return result;
                }

                set
                {
                    lock (m_syncRoot)
                        m_list[index] = value;
                    Logger.Instance.Log(value);
                }
            }

            /// <summary>
            /// Copies and empties the list in one locked step, so a message added concurrently
            /// lands either in the returned copy or in the next pop, never in both or neither.
            /// </summary>
            internal List<OutputMessage> PopMessages()
            {
                List<OutputMessage> listRet;
                lock (m_syncRoot)
                {
                    listRet = new List<OutputMessage>(m_list);
                    m_list.Clear();
                    return listRet;
                }
            }

            /// <summary>
            /// Logger sees every message, including Log entries that are then kept out of the
            /// buffer when LogToOutputWindow is off.
            /// </summary>
            public void Add(OutputMessage item)
            {
                Logger.Instance.Log(item);
                if (item.Type != OutputMessage.OutputMessageType.Log)
                {
                    lock (m_syncRoot)
                        m_list.Add(item);
                }
                else if (WebIdeConfiguration.Instance.LogToOutputWindow)
                {
                    // The conversion makes Log output appear to clients as an ordinary Message
                    // with the same text.
                    lock (m_syncRoot)
                        m_list.Add(new OutputMessage(OutputMessage.OutputMessageType.Message, item.Message));
                }
            }

            public void Clear()
            {
                lock (m_syncRoot)
                    m_list.Clear();
            }

            public bool Contains(OutputMessage item)
            {
                bool result;
                lock (m_syncRoot)
                    result = m_list.Contains(item);
                return result;
            }

            public int Count
            {
                get
                {
                    int result;
                    lock (m_syncRoot)
                        result = m_list.Count;
                    return result;
                }
            }

            public bool Remove(OutputMessage item)
            {
                bool result;
                lock (m_syncRoot)
                    result = m_list.Remove(item);
                return result;
            }

            private readonly List<OutputMessage> m_list = new List<OutputMessage>();
            #endregion
        }
        #endregion //Output Message List

        /// <summary>
        /// Static state shared by every OutputService: the exception flag, the per-session buffers
        /// keyed by session id, and the lock that guards both.
        /// </summary>
        private static bool m_appExceptionsHandled = false;
        private static readonly Dictionary<string, OutputMessageList> m_output = new Dictionary<string, OutputMessageList>();
        private static readonly object m_syncRoot = new object();

        private EventHandler<OutputTargetEventArgs> m_OutputAdded;

        private static readonly OutputService m_instance = new OutputService();
    }

    /// <summary>
    /// Message queued for the client: a type, an event id used by UIEvent entries, and text.
    /// </summary>
    public class OutputMessage
    {
        public enum OutputMessageType
        {
            Error,
            Warning,
            Message,
            StartSection,
            EndSection,
            Clear,
            Command,
            UIEvent,
            Log
        }

        private string m_message;

        public OutputMessageType Type { get; set; }

        /// <summary>
        /// The parameterless form yields an empty Clear message; the two-argument form sets an
        /// empty event id.
        /// </summary>
        public OutputMessage() : this(OutputMessageType.Clear, string.Empty, String.Empty) { }
        internal OutputMessage(OutputMessageType type, string msg) : this(type, String.Empty, msg) { }

        internal OutputMessage(OutputMessageType type, string id, string msg)
        {
            Type = type;
            m_message = msg;
            m_eventId = id;

        }

        private readonly string m_eventId;
        public string EventId
        {
            get
            {
                return m_eventId;
            }
        }

        public string Message
        {
            // Trimming on read strips the leading newline added by AddLine, AddWarningLine and
            // AddErrorLine, along with any other surrounding whitespace, while the field keeps the
            // raw text.
            get { return m_message.Trim(); }
            set { m_message = value; }
        }

        public string MessageType
        {
            get { return Type.ToString(); }
        }
    }

    /// <summary>
    /// Registers a separate OutputService as a listener on the common output service once, when its
    /// static instance is created; Start has no body of its own.
    /// </summary>
    internal class OutputServiceStarter
    {
        private static OutputServiceStarter m_instance = new OutputServiceStarter();

        private OutputServiceStarter()
        {
            //Always add ourselves as an output target
            Jalnora.Architecture.Common.Services.CommonServices.Output.AddListener((IMultipleOutputTarget)new OutputService());
        }

        internal static void Start() { }
    }

    /// <summary>
    /// Appends output messages to OutputLog.txt in the folder above the web startup path. The
    /// single instance writes a header with the current IDE preferences when created, then each Log
    /// call adds one line while LogOutput is on.
    /// </summary>
    internal class Logger
    {
        private const string LOG_FILE = "OutputLog.txt";
        /// <summary>
        /// LOG_DIR and LOG_PATH are declared above m_instance, so they are initialized before the
        /// constructor uses LOG_PATH; moving m_instance above them would run the constructor with a
        /// null path.
        /// </summary>
        private static readonly string LOG_DIR = Path.Combine(PathHelper.WebStartupPath, @"..\");
        private static readonly string LOG_PATH = Path.Combine(LOG_DIR, LOG_FILE);

        private Logger()
        {
            lock (_root)
            {
                StringBuilder initMsg = new StringBuilder();

                initMsg.AppendLine("--------------------------- Starting Ide Web ---------------------------");
                initMsg.AppendLine(string.Format("\r\n{0}-{1}: Starting Output Log\r\n",
                    DateTime.Now.ToShortDateString(),
                    DateTime.Now.ToShortTimeString()));
                initMsg.AppendLine("---IDE Preferences ---");
                foreach (GxProperties.GxPropertyDescriptor d in WebIdeConfiguration.Instance.GetProperties())
                {
                    initMsg.AppendLine(
                        string.Format("{0} = {1}", d.DisplayName, d.StringValue)
                        );
                }
                initMsg.AppendLine("---------------------------");
                File.AppendAllText(LOG_PATH, initMsg.ToString());
            }
        }

        internal static Logger Instance { get { return m_instance; } }

        /// <summary>
        /// Each line holds date, time, user, session, knowledge base name or NOKBSELECTED, the
        /// type, event id, the type name again and the trimmed message; without a session the three
        /// context fields are written as NULL. The lock serializes appends from this process.
        /// </summary>
        internal void Log(OutputMessage msg)
        {
            if (WebIdeConfiguration.Instance.LogOutput)
            {
                string str;
                string sessId;
                GxContext context;

                if (WebIdeProxy.Services.SessionService.GetInstance().GetSession(out sessId))
                {
                    context = SessionService.GetInstance().GetContext(sessId);
                    str = string.Format("\r\n{0}-{1}:{2},{3},{4},{5},{6},{7}:{8}",
                            DateTime.Now.ToShortDateString(),
                            DateTime.Now.ToShortTimeString(),
                            context.UserId,
                            context.SessionId,
                            context.KBSelected ? context.KnowledgeBase.Name : "NOKBSELECTED",
                            msg.Type.ToString(),
                            msg.EventId,
                            msg.MessageType,
                            msg.Message
                            );
                }
                else
                {
                    str = string.Format("\r\n{0}-{1}:{2},{3},{4},{5},{6},{7}:{8}",
                            DateTime.Now.ToShortDateString(),
                            DateTime.Now.ToShortTimeString(),
                            "NULL",
                            "NULL",
                            "NULL",
                            msg.Type.ToString(),
                            msg.EventId,
                            msg.MessageType,
                            msg.Message
                            );
                }

                lock (_root)
                    File.AppendAllText(LOG_PATH, str);
            }
        }

        private readonly object _root = new object();
        private static readonly Logger m_instance = new Logger();
    }
}
