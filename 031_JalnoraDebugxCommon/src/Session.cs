/*
 * Runs the debugger's single shared session. It owns a socket server that receives execution
 * steps, capture messages and live-preview messages from remote programs. In Debug mode each
 * incoming step is recorded, checked against breakpoints and any run-to-cursor target, and pushed
 * on a stack of pending requests. Each pending request waits until a command such as StepInto or
 * Stop sends a reply through Send. In Coverage and Performance mode, messages are timed into a
 * MessageCollection instead. Subscriptions from remote devices are kept so Notify can push data to
 * them, and breakpoint calls and events are relayed to an inner BreakpointCollention.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Net;
using System.Net.Sockets;

using Jalnora.Common.Helpers.IO;


using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Debugx.Common.Properties;
using Jalnora.Architecture.Common.Framework;
using Jalnora.Architecture.Common.Events;

using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Helpers;

using System.Reflection;
using Microsoft.Practices.CompositeUI.EventBroker;
using CaldaTro.Debugx.SocketServer;
using Jalnora.Udm.Framework;
using Jalnora.Debugx.Common.Data;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Debugx.Common.Performance;
using IProgressListener = Jalnora.Debugx.Common.Performance.IProgressListener;
using Jalnora.Debugx.Common.Performance.Coverage;
using Jalnora.Debugx.Common.Breakpoints;
using Jalnora.Common;
using Microsoft.Practices.CompositeUI.EventBroker.Services;
using Jalnora.Architecture.Common.SDKPackages;
using CaldaTro.Common.Services;

namespace Jalnora.Debugx.Common
{
    /// <summary>
    /// Implements IBreakpointCollention by forwarding each call to m_breaks and re-raising its
    /// events through its own private events. Outside listeners therefore stay attached when
    /// SetData swaps in a different collection.
    /// </summary>
    public class Session : IBreakpointCollention
    {
        #region constants
        /// <summary>
        /// Fallback used by TcpPort and SetDebugIdeConnectionString when the "DGXPORT" user setting
        /// is absent.
        /// </summary>
        public const int DEFAULT_TPC_PORT = 30100;
        /// <summary>
        /// Upper bound on m_steps: once it holds this many, AddStep drops the oldest entry before
        /// appending.
        /// </summary>
        private const int MAXSTEPS = 100;
        #endregion
        #region Variables Miembro
        private Stopwatch m_clock;
        private SessionType m_sessionType;
        /// <summary>
        /// Built eagerly when the type is first used; the constructor is private, so Instance is
        /// the only way to reach a Session.
        /// </summary>
        private static Session m_instance = new Session();
        private Server m_srv = null;
        private object m_lock = new object();
        /// <summary>
        /// Recent steps in arrival order, oldest first; LastStep and GetLastStep read from the end.
        /// </summary>
        private List<Step> m_steps = null;
        private List<RemoteSubscription> m_subscriptions = null;
        private BreakpointCollention m_breaks = null;
        /// <summary>
        /// Target for run-to-cursor, step-over and step-back; OnDataReceived keeps answering steps
        /// automatically while it is enabled.
        /// </summary>
        private ExecPointer m_runToCursor = null;
        /// <summary>
        /// Holds Paused or Running; the public setter raises CurrentSesionStateChanged, but
        /// RunToCursor, StepBack and StepOver assign the field directly.
        /// </summary>
        private State m_state = State.Running;
        /// <summary>
        /// Only while true does OnDataReceived add Coverage/Performance messages to m_messages; the
        /// replies go out either way.
        /// </summary>
        private bool m_capturing = false;
        private string m_kbName;
        private string m_kbId;
        /// <summary>
        /// Steps whose senders are waiting for a reply, with the newest on top; it is also used as
        /// the lock object around its own use.
        /// </summary>
        private Stack<StepData> m_pendingsRequest;
        /// <summary>
        /// Captured coverage/performance messages; adds and PerformanceData loads happen under
        /// m_msgLock.
        /// </summary>
        private MessageCollection m_messages;
        #endregion
        #region Constructoras

        /// <summary>
        /// Private so only m_instance exists; Initialize must run before any member that touches
        /// the lists or m_breaks.
        /// </summary>
        Session()
        {
            Initialize();
        }
        #endregion
        #region Delegate

        /// <summary>
        /// Supplies the text that Notify sends to each matching subscription, built separately for
        /// each subscriber.
        /// </summary>
        public interface INotificationData
        {
            string GetStringData(RemoteSubscription target);
        }

        public delegate void StepReceivedHandler(StepData data);
        #endregion
        #region Events
        /// <summary>
        /// Raised synchronously on the UI SynchronizationContext from OnDataReceived, while the
        /// server thread waits.
        /// </summary>
        public event StepReceivedHandler StepReceived;
        #endregion
        #region Events
        public event EventHandler MessageSent;

        /// <summary>
        /// Raised by the HasPendingsRequest getter when the pending stack goes from non-empty to
        /// empty between two reads.
        /// </summary>
        public event EventHandler Deactivated;

        public event EventHandler CurrentSessionTypeChanged;
        public event EventHandler CurrentSesionStateChanged;
        public event EventHandler RemoteClientListChanged;
        #endregion
        #region Protected Methods
        #endregion
        #region Public Properties
        public static Session Instance
        {
            get { return m_instance; }
        }
        #endregion
        #region Publish/Subscribe

        /// <summary>
        /// Published through the CompositeUI event broker under this topic; Initialize passes this
        /// object to EventsService.Events.Participate.
        /// </summary>
        [EventPublication("event://Genexus/Theme.LivePreviewControlSelected")]
        public event EventHandler<KeyValuePairEventArgs<string, string>> OnLivePreviewControlSelected;
        #endregion
        #region Public Properties
        /// <summary>
        /// Setting the name or the id recomputes the live-preview connection string, so the two can
        /// be assigned in either order.
        /// </summary>
        public string KnowledgeBaseName
        {
            get { return m_kbName; }
            set
            {
                m_kbName = value;
                SetDebugIdeConnectionString();
            }
        }

        public string KnowledgeBaseId
        {
            get { return m_kbId; }
            set
            {
                m_kbId = value;
                SetDebugIdeConnectionString();
            }
        }

        private void SetDebugIdeConnectionString()
        {
            string connectionString = string.Empty;
            if (this.CurrentSessionType == SessionType.LivePreview && !string.IsNullOrEmpty(this.KnowledgeBaseName) && !string.IsNullOrEmpty(this.KnowledgeBaseId))
            {
                int port = int.Parse(ConfigurationHelper.GetUserSetting("DGXPORT", DEFAULT_TPC_PORT.ToString()));
                connectionString = string.Format("http://{0}:{1}/gxlivepreviewservice/?{2}:{3}", EndPoint, port, KnowledgeBaseId, KnowledgeBaseName);             
            }
            RemoteUIConnectionStringResolver.DebugConnectionString = HiddenFeatureFlag.LivePreview ? connectionString : string.Empty;
        }

        /// <summary>
        /// Resolves the machine name with a DNS lookup on every read and returns the first IPv4
        /// address that is not the loopback 127.0.0.1. If none is found, the machine name itself is
        /// returned.
        /// </summary>
        public string EndPoint
        {
            get
            {
                string hostAdd = System.Environment.MachineName;
                foreach (IPAddress a in Dns.GetHostAddresses(System.Environment.MachineName))
                {
                    if (a.AddressFamily == AddressFamily.InterNetwork)
                    {
                        if (a.ToString() != "127.0.0.1")
                        {
                            hostAdd = a.ToString();
                            break;
                        }
                    }
                }
                return hostAdd;
            }
        }

        public bool CaptureModified
        {
            get
            {
                return m_messages.Modified;
            }
        }

        public bool HasCaptureData
        {
            get
            {
                return m_messages.Count > 0;
            }
        }

        /// <summary>
        /// Detaches from the current collection before replacing it, so the old one no longer
        /// forwards events. It then raises DataChanged once so listeners reload, and attaches to
        /// the new one.
        /// </summary>
        public void SetData(DebugDataEntity data)
        {
            DetachBreakpoints();
            m_breaks = data.Breakpoints;
            m_breaks_DataChanged(this, null);
            AttachBreakpoints();
        }

        /// <summary>
        /// Returns a copy taken under the subscriptions lock, so callers can iterate while
        /// subscriptions arrive or leave.
        /// </summary>
        public List<RemoteSubscription> GetCurrentSubscriptions()
        {
            List<RemoteSubscription> all = new List<RemoteSubscription>(m_subscriptions);
            lock (m_subscriptions)
            {
                all = new List<RemoteSubscription>(m_subscriptions);
            }
            return all;
        }

        public void Notify(INotificationData data)
        {
            Notify(data, null);
        }

        /// <summary>
        /// Copies the list under the lock and sends outside it, so slow socket writes do not block
        /// subscription changes. A subscription receives data only when its KB id equals
        /// KnowledgeBaseId and either target is null or empty (every device) or target equals its
        /// DeviceId.
        /// </summary>
        public void Notify(INotificationData data, string target)
        {
            List<RemoteSubscription> subscriptions = null;          
            lock (m_subscriptions)
            {
                subscriptions = new List<RemoteSubscription>(m_subscriptions);
            }

            subscriptions.ForEach((subscription) =>
                {
                    if (subscription.KnowledgeBaseId == KnowledgeBaseId)
                    {
                        if (string.IsNullOrEmpty(target) || target == subscription.DeviceId)
                        {
                            m_srv.Send(subscription.InternalData, data.GetStringData(subscription));
                        }
                    }
                });
        }

        public void SaveData(KBModel model)
        {
            DebugDataEntity data = DebugDataEntity.Get(model);
            data.Save();
        }

        /// <summary>
        /// Newest recorded step, or null when none has arrived since start.
        /// </summary>
        public Step LastStep
        {
            get
            {
                if (m_steps.Count > 0)
                    return m_steps[m_steps.Count - 1];
                return null;
            }
        }
        /// <summary>
        /// Scans from newest to oldest, so the most recent step of that object wins; returns null
        /// if the object has no step in the last MAXSTEPS.
        /// </summary>
        public Step GetLastStep(EntityKey owner)
        {
            for (int i = m_steps.Count - 1; i >= 0; i--)
            {
                if (m_steps[i].ObjectKey == owner)
                    return m_steps[i];
            }
            return null;
        }

        /// <summary>
        /// Stored as a user setting, so the value persists; StartSesion reads it when it starts the
        /// server.
        /// </summary>
        public int TcpPort
        {
            get
            {
                return int.Parse(ConfigurationHelper.GetUserSetting("DGXPORT", DEFAULT_TPC_PORT.ToString()));
            }
            set
            {
                ConfigurationHelper.SetUserSetting("DGXPORT", value.ToString());
            }
        }

        /// <summary>
        /// Assigning the same value does nothing; a real change recomputes the connection string
        /// and then raises CurrentSessionTypeChanged.
        /// </summary>
        public SessionType CurrentSessionType
        {
            get { return m_sessionType; }
            set
            {
                if (m_sessionType != value)
                {
                    m_sessionType = value;
                    OnCurrentSessionTypeChanged();
                }
            }
        }

        private void OnCurrentSessionTypeChanged()
        {
            SetDebugIdeConnectionString();

            if (CurrentSessionTypeChanged != null)
                CurrentSessionTypeChanged(this, null);
        }

        /// <summary>
        /// Loads under m_msgLock so OnDataReceived cannot add messages while the collection is
        /// being read.
        /// </summary>
        public PerformanceData GetPerformanceData(IProgressListener listener)
        {
            PerformanceData data;
            lock (m_msgLock)
            {
                data = new PerformanceData();
                data.Load(m_messages, listener);
            }
            return data;
        }

        public void SaveMessages(string fileName)
        {
            m_messages.Save(fileName);
        }

        public void LoadMessages(string fileName)
        {
            m_messages = MessageCollection.Load(fileName);
        }

        /// <summary>
        /// Clears old messages, switches to Coverage and starts a fresh clock under m_msgLock, so
        /// every captured message is timed from this call. The field is assigned directly, so
        /// CurrentSessionTypeChanged is not raised here.
        /// </summary>
        public void StartCoverageSession()
        {
            lock (m_msgLock)
            {
                m_messages.Clear();
                m_sessionType = SessionType.Coverage;
                m_capturing = true;
                m_clock = Stopwatch.StartNew();
            }
        }

        /// <summary>
        /// Stops capture; messages that arrive afterwards are still answered by OnDataReceived but
        /// are not stored.
        /// </summary>
        public void EndCoverageSession()
        {
            m_capturing = false;
            m_clock.Stop();
        }

        /// <summary>
        /// Yields lazily from the live collection, so the enumeration reflects m_messages at the
        /// time it is walked.
        /// </summary>
        public IEnumerable<PerformanceMessage> PerformanceMessages
        {
            get
            {
                foreach (PerformanceMessage msg in m_messages)
                    yield return msg;
            }
        }
        public int PerformanceMessagesCount
        {
            get
            {
                return m_messages.Count;
            }
        }

        #endregion
        #region Protected Methods
        /// <summary>
        /// Keeps at most MAXSTEPS entries: with 100 stored, adding a step removes index 0 first, so
        /// the count stays at 100.
        /// </summary>
        private void AddStep(Step step)
        {
            lock (m_lock)
            {
                if (m_steps.Count == MAXSTEPS)
                {
                    m_steps.RemoveAt(0);
                }
                m_steps.Add(step);
            }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Creates a new Server on each call and empties the pending stack, so requests from a
        /// previous run are not answered. Connected is hooked before Start, and the data handlers
        /// are hooked right after it.
        /// </summary>
        public void StartSesion()
        {
            m_srv = new Server();
            m_pendingsRequest.Clear();
            m_srv.Connected += new Server.ConnectedDelegate(OnSrvConnected);
            m_srv.Start(this.TcpPort);
            m_srv.DataReceived += new Server.OnDataReceived(OnDataReceived);
            m_srv.SubscriptionReceived += new Server.OnDataReceived(OnSubscriptionReceived);
            m_srv.MessageReceived += new Server.OnDataReceived(OnMessageReceived);
            m_srv.WorkerDisconnected += new Server.OnDataReceived(OnWorkerDisconnected);
            m_runToCursor.Enabled = false;
        }

        /// <summary>
        /// Wraps the arguments in a RemoteSubscription to parse headers and body, then
        /// RemoteMessage decodes the body. A message whose body is empty or whose Type is not
        /// recognised keeps the enum default, ControlSelected.
        /// </summary>
        private void OnMessageReceived(ServerArgs WrkServerArg)
        {
            RemoteSubscription sub = new RemoteSubscription(WrkServerArg);          
            RemoteMessage msg;
            msg = new RemoteMessage(sub);

            switch (msg.MessageType)
            {
                case RemoteMessageType.ControlSelected:
                    if (OnLivePreviewControlSelected != null)
                    {
                        OnLivePreviewControlSelected(this, new KeyValuePairEventArgs<string, string>(msg.InternalData));
                    }
                    break;
                case RemoteMessageType.LogMessage:
                    // Selects the "Live Preview" output pane before writing, so the line is shown
                    // to the user.
                    CommonServices.Output.SelectOutput("Live Preview");
                    CommonServices.Output.AddLine("Live Preview", msg.InternalData["Message"]);
                    break;
            }
        }

        /// <summary>
        /// Removes any subscription for the same arguments first, so a repeat subscription replaces
        /// the entry instead of duplicating it. RemoteClientListChanged is therefore raised twice:
        /// once by the removal and once here.
        /// </summary>
        private void OnSubscriptionReceived(ServerArgs WrkServerArg)
        {
            OnWorkerDisconnected(WrkServerArg);
            lock (m_subscriptions)
            {
                m_subscriptions.Add(new RemoteSubscription(WrkServerArg));
            }
            DebugLog("Subscription Received:" + WrkServerArg.Socket.Handle.ToString() + " count: " + m_subscriptions.Count.ToString());
            DebugLog("Subscriptor data:" + WrkServerArg.StringData);
            
            if (RemoteClientListChanged != null)
                RemoteClientListChanged(this, new EventArgs());
        }

        /// <summary>
        /// Matches with == against the stored ServerArgs and removes at most one entry; raises
        /// RemoteClientListChanged even when nothing was removed.
        /// </summary>
        private void OnWorkerDisconnected(ServerArgs WrkServerArg)
        {
            lock (m_subscriptions)
            {
                RemoteSubscription current = null;
                foreach (RemoteSubscription subscription in m_subscriptions)
                {
                    if (subscription.InternalData == WrkServerArg)
                    {
                        current = subscription;
                        break;
                    }
                }
                if (current != null)
                    m_subscriptions.Remove(current);
            }
            DebugLog("Subscription Removed:" + WrkServerArg.Socket.Handle.ToString() + " count: " + m_subscriptions.Count.ToString());
            
            if (RemoteClientListChanged != null)
                RemoteClientListChanged(this, new EventArgs());
        }

        private void OnSrvConnected(Server srv)
        {
            DebugLog("Socket Server Connected");
        }

        /// <summary>
        /// Unhooks the data handlers before stopping the server, so no callbacks reach this session
        /// during shutdown. Subscriptions are dropped by replacing the list, and the call does
        /// nothing if no server is running.
        /// </summary>
        public void EndSession()
        {
            if (m_srv != null)
            {
                m_srv.DataReceived -= new Server.OnDataReceived(OnDataReceived);
                m_srv.SubscriptionReceived -= new Server.OnDataReceived(OnSubscriptionReceived);
                m_srv.MessageReceived -= new Server.OnDataReceived(OnMessageReceived);
                m_srv.WorkerDisconnected -= new Server.OnDataReceived(OnWorkerDisconnected);
                m_subscriptions = new List<RemoteSubscription>();
                m_srv.Stop();
                m_srv.Dispose();
                m_srv = null;
                m_runToCursor.Enabled = false;
            }
        }

        /// <summary>
        /// Detaches from the current collection and replaces it with an empty one.
        /// </summary>
        public void Reset()
        {
            DetachBreakpoints();
            m_breaks = new BreakpointCollention();
        }

        /// <summary>
        /// Creates every collection before AttachBreakpoints and event-broker registration, since
        /// both need m_breaks and the lists to exist.
        /// </summary>
        private void Initialize()
        {
            m_steps = new List<Step>(MAXSTEPS);
            m_subscriptions = new List<RemoteSubscription>();
            m_runToCursor = new ExecPointer();
            m_pendingsRequest = new Stack<StepData>();
            m_messages = new MessageCollection();
            //data                       
            m_breaks = new BreakpointCollention();
            AttachBreakpoints();
            EventsService.Events.Participate(this);
        }

        /// <summary>
        /// Disables any run-to-cursor target so OnDataReceived stops answering steps on its own,
        /// then sends "STOP" to the top pending request.
        /// </summary>
        public void Stop()
        {
            m_runToCursor.Enabled = false;
            Send("STOP");
        }

        /// <summary>
        /// Lower-cases the name, replaces angle brackets in the value, and wraps it in a tag named
        /// after the variable. For example, "Count" and "a&lt;b" give
        /// "&lt;count&gt;a%27b&lt;/count&gt;".
        /// </summary>
        public void SetVariable(string name, string value)
        {
            name = name.ToLower();
            value = value.Replace("<", "%27");
            value = value.Replace(">", "%26");

            Send("<" + name + ">" + value + "</" + name + ">");
        }

        public ExecutionPath CallStack
        {
            get { return ExecutionPath.Instance; }
        }

        /// <summary>
        /// When resuming from Paused with a request still pending, "1" is sent to the waiting step
        /// before the state changes, and then CurrentSesionStateChanged is raised.
        /// </summary>
        public State SessionState
        {
            get { return m_state; }
            set
            {
                if (m_state != value)
                {
                    if (value == State.Running && m_state == State.Paused && HasPendingsRequest)
                        Send("1");
                    m_state = value;
                    if (CurrentSesionStateChanged != null)
                        CurrentSesionStateChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Result of the previous HasPendingsRequest read, used to detect the change to empty.
        /// </summary>
        private bool m_lastActive = false;
        /// <summary>
        /// Not a pure read: it first drops requests whose sockets are gone, raises Deactivated on a
        /// change from non-empty to empty, and records the result for the next call.
        /// </summary>
        public bool HasPendingsRequest
        {
            get
            {
                CleanSteps();
                if (m_lastActive && m_pendingsRequest.Count == 0)
                {
                    if (Deactivated != null)
                        Deactivated(this, null);
                }
                m_lastActive = m_pendingsRequest.Count > 0;
                return m_lastActive;
            }
        }

        /// <summary>
        /// Pops from the top only while the top request's socket is cleaned up, so it stops at the
        /// first live request even if dead ones lie below it.
        /// </summary>
        private void CleanSteps()
        {
            lock (m_pendingsRequest)
            {
                while (m_pendingsRequest.Count > 0 && CleanedUp(m_pendingsRequest.Peek().InternalData.Socket))
                {
                    m_pendingsRequest.Pop();
                }
            }
        }

        /// <summary>
        /// Reads the Socket's non-public CleanedUp property by reflection. A null socket, or a
        /// value that is null or not a bool, counts as cleaned up.
        /// </summary>
        private bool CleanedUp(Socket s)
        {
            if (s == null)
                return true;
            PropertyInfo p = s.GetType().GetProperty("CleanedUp", BindingFlags.NonPublic | BindingFlags.Instance);
            object value = p.GetValue(s, null);
            return value == null || !(value is bool) || (bool)value;
        }

        /// <summary>
        /// Only sends while a server exists and the session is Debug. It pops requests from the
        /// top, sending data to each, until it reaches stepData, so every newer request is answered
        /// too. For example, with A, B, C pushed in that order, Send(B, "1") answers C and then B
        /// and leaves A. If stepData is not on the stack, the stack is emptied and MessageSent is
        /// not raised.
        /// </summary>
        public void Send(StepData stepData, string data)
        {
            if (!(m_srv == null | m_sessionType != SessionType.Debug))
            {
                lock (m_pendingsRequest)
                {
                    while (m_pendingsRequest.Count > 0)
                    {
                        StepData pending = m_pendingsRequest.Pop();
                        m_srv.Send(pending.InternalData, data);
                        if (pending == stepData)
                        {
                            OnMsgSent();
                            return;
                        }
                    }
                }
            }
        }

        private void OnMsgSent()
        {
            if (MessageSent != null)
                MessageSent(this, null);
        }

        /// <summary>
        /// Clears any run target and answers the top pending step, so execution moves exactly one
        /// step.
        /// </summary>
        public void StepInto()
        {
            m_runToCursor.Enabled = false;
            Send("1");
        }
        public void RunToCursor(EntityKey obj, int lineNro)
        {
            RunToCursor(obj, lineNro, Step.StepType.Procedural);
        }
        /// <summary>
        /// Strict with an empty session id: any session may hit the target, but only at exactly
        /// lineNro in obj.
        /// </summary>
        public void RunToCursor(EntityKey obj, int lineNro, Step.StepType type)
        {
            m_runToCursor.Enabled = true;
            m_runToCursor.SessionId = string.Empty;
            m_runToCursor.Strict = true;
            m_runToCursor.Object = obj;
            m_runToCursor.LineNro = lineNro;
            m_runToCursor.Type = type;
            m_state = State.Running;
            Send("1");
        }

        /// <summary>
        /// Targets the previous entry of the execution path, non-strictly, in its own session.
        /// Without a last step or a previous entry, it falls back to a single step.
        /// </summary>
        public void StepBack()
        {
            if (LastStep != null && ExecutionPath.Instance.Previous != null)
            {
                m_runToCursor.Enabled = true;
                m_runToCursor.Strict = false;
                m_runToCursor.SessionId = ExecutionPath.Instance.Previous.SessionId;
                m_runToCursor.Object = ExecutionPath.Instance.Previous.Object;
                m_runToCursor.LineNro = ExecutionPath.Instance.Previous.Line;
                m_state = State.Running;
            }
            else
            {
                m_runToCursor.Enabled = false;
            }
            Send("1");
        }

        public void StepOver()
        {
            if (LastStep != null && (LastStep.Cmd == CommandType.Call || LastStep.Cmd == CommandType.Do))
            {
                m_runToCursor.Enabled = true;
                m_runToCursor.Strict = false;
                m_runToCursor.SessionId = LastStep.SessionId;
                m_runToCursor.Object = LastStep.ObjectKey;
                m_runToCursor.LineNro = LastStep.LineNro + 1;
                m_state = State.Running;
            }
            else
            {
                m_runToCursor.Enabled = false;
            }

            Send("1");
        }

        /// <summary>
        /// Send to current client
        /// </summary>
        /// <param name="data"></param>
        public void Send(string data)
        {
            StepData current;
            lock (m_pendingsRequest)
            {
                // Returns without sending when nothing is pending or the session is not in Debug
                // mode.
                if (m_pendingsRequest.Count == 0 || m_sessionType != SessionType.Debug)
                    return;

                current = m_pendingsRequest.Peek();
            }
            // Called outside the lock; the overload takes the lock again and pops up to and
            // including current.
            Send(current, data);
        }

        #endregion
        #region IBreakpointCollention Members

        /// <summary>
        /// Returns this rather than m_breaks, so callers go through the forwarding members and
        /// their events.
        /// </summary>
        public IBreakpointCollention Breakpoints
        {
            get { return this; }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Receives Message from Server
        /// </summary>
        /// <param name="WrkServerArg"></param>
        private void OnDataReceived(ServerArgs WrkServerArg)
        {
            // Data can still arrive after EndSession has cleared m_srv; it is ignored then.
            if (m_srv == null)
            {
                return;
            }

            // In capture modes each message is recorded only while capturing, and the sender is
            // answered with "1" right away, so it never waits for a user command.
            if (m_sessionType == SessionType.Coverage || m_sessionType == SessionType.Performance)
            {
                if (m_capturing)
                {
                    lock (m_msgLock)
                    {
                        m_messages.Add(WrkServerArg.StringData, m_clock);
                    }
                }
                m_srv.Send(WrkServerArg, "1");
                return;
            }

            SendOrPostCallback StepReceivedCallback = null;
            // Order matters: the step is recorded and checked against breakpoints before it is
            // pushed as pending, so UpdateData may already have paused the session.
            Step step = MessageHelper.GetStep(WrkServerArg.StringData);
            AddStep(step);
            UpdateData(step);
            StepData current = new StepData(WrkServerArg, step);
            lock (m_pendingsRequest)
            {
                m_pendingsRequest.Push(current);
            }
            if (m_runToCursor.Enabled)
            {
                if ((m_runToCursor.SessionId == string.Empty || m_runToCursor.SessionId == step.SessionId) &&
                    (m_runToCursor.Object == step.ObjectKey))
                {
                    if ((step.LineNro >= m_runToCursor.LineNro && !m_runToCursor.Strict) || (step.LineNro == m_runToCursor.LineNro))
                    {
                        m_runToCursor.Enabled = false;
                        this.SessionState = State.Paused;
                    }
                }
                // While the target is still not reached, the step is answered at once and no
                // StepReceived is raised.
                if (m_runToCursor.Enabled)
                {
                    Send(current, "1");
                    return;
                }
            }

            // Listeners are called only when paused or for a values-update step. A paused step
            // stays pending for a user command, while a values-update step is answered right after
            // the listeners return.
            if (StepReceived != null && (SessionState == State.Paused || step.Cmd == CommandType.DebugxUpdateValues))
            {
                SynchronizationContext Context = SubscriptionContext.UIContext;
                if (StepReceivedCallback == null)
                {
                    StepReceivedCallback = state => StepReceived(current);
                }
                Context.Send(StepReceivedCallback, null);
                if (step.Cmd == CommandType.DebugxUpdateValues)
                    Send(current, "1");
            }
            else
            {
                // With nobody listening, or while running, the step is answered immediately so the
                // remote program continues.
                Send(current, "1");
            }
        }

        /// <summary>
        /// Updates the execution path for every step. Only while running does an enabled breakpoint
        /// of type TYPE_BREAKPOINT at the step's object, part and line pause the session; this goes
        /// through the setter, so the state-change event fires.
        /// </summary>
        private void UpdateData(Step step)
        {
            ExecutionPath.Instance.UpdateData(step);
            if (SessionState == State.Running)
            {
                Breakpoint bp = this.Breakpoints.Get(step.ObjectKey, step.Part, step.LineNro);
                if (bp != null && bp.BreakType == Breakpoint.TYPE_BREAKPOINT && bp.Enabled)
                    SessionState = State.Paused;
            }
        }

        #endregion
        #region Auxiliares
        private void DebugLog(string msg)
        {
        }
        #endregion

        #region breakpoints
        /// <summary>
        /// Private events that outside subscribers join through the explicit interface members;
        /// they are re-raised from m_breaks' handlers.
        /// </summary>
        event Jalnora.Debugx.Common.Breakpoints.BreakpointCollention.BreakpointAddedHandler BreakpointAdded;
        event Jalnora.Debugx.Common.Breakpoints.BreakpointCollention.BreakpointRemovedHandler BreakpointRemoved;
        event Jalnora.Debugx.Common.Breakpoints.BreakpointCollention.BreakpointStateChangedHandler BreakpointStateChange;
        event EventHandler BreakpointDataChanged;

        private void AttachBreakpoints()
        {
            m_breaks.BreakpointAdded += new Jalnora.Debugx.Common.Breakpoints.BreakpointCollention.BreakpointAddedHandler(m_breaks_BreakpointAdded);
            m_breaks.BreakpointRemoved += new Jalnora.Debugx.Common.Breakpoints.BreakpointCollention.BreakpointRemovedHandler(m_breaks_BreakpointRemoved);
            m_breaks.BreakpointStateChange += new Jalnora.Debugx.Common.Breakpoints.BreakpointCollention.BreakpointStateChangedHandler(m_breaks_BreakpointStateChange);
            m_breaks.DataChanged += new EventHandler(m_breaks_DataChanged);
        }
        /// <summary>
        /// Removal works with new delegate instances because delegate equality compares the target
        /// and method.
        /// </summary>
        private void DetachBreakpoints()
        {
            m_breaks.BreakpointAdded -= new Jalnora.Debugx.Common.Breakpoints.BreakpointCollention.BreakpointAddedHandler(m_breaks_BreakpointAdded);
            m_breaks.BreakpointRemoved -= new Jalnora.Debugx.Common.Breakpoints.BreakpointCollention.BreakpointRemovedHandler(m_breaks_BreakpointRemoved);
            m_breaks.BreakpointStateChange -= new Jalnora.Debugx.Common.Breakpoints.BreakpointCollention.BreakpointStateChangedHandler(m_breaks_BreakpointStateChange);
            m_breaks.DataChanged -= new EventHandler(m_breaks_DataChanged);
        }

        /// <summary>
        /// Passes the original sender through, so listeners see the inner collection as the source,
        /// except for the direct call in SetData.
        /// </summary>
        void m_breaks_DataChanged(object sender, EventArgs e)
        {
            if (BreakpointDataChanged != null)
                BreakpointDataChanged(sender, e);
        }

        void m_breaks_BreakpointStateChange(Breakpoint bp)
        {
            if (BreakpointStateChange != null)
                BreakpointStateChange(bp);
        }

        void m_breaks_BreakpointRemoved(Breakpoint bp)
        {
            if (BreakpointRemoved != null)
                BreakpointRemoved(bp);
        }

        void m_breaks_BreakpointAdded(Breakpoint bp)
        {
            if (BreakpointAdded != null)
                BreakpointAdded(bp);
        }

        void IBreakpointCollention.Add(EntityKey obj, Jalnora.Debugx.Common.Breakpoints.Breakpoint brk)
        {
            m_breaks.Add(obj, brk);
        }

        IEnumerable<Jalnora.Debugx.Common.Breakpoints.Breakpoint> IBreakpointCollention.All
        {
            get { return m_breaks.All; }
        }

        event Jalnora.Debugx.Common.Breakpoints.BreakpointCollention.BreakpointAddedHandler IBreakpointCollention.BreakpointAdded
        {
            add { BreakpointAdded += value; }
            remove { BreakpointAdded -= value; }
        }

        event Jalnora.Debugx.Common.Breakpoints.BreakpointCollention.BreakpointRemovedHandler IBreakpointCollention.BreakpointRemoved
        {
            add { BreakpointRemoved += value; }
            remove { BreakpointRemoved -= value; }
        }

        event Jalnora.Debugx.Common.Breakpoints.BreakpointCollention.BreakpointStateChangedHandler IBreakpointCollention.BreakpointStateChange
        {
            add { BreakpointStateChange += value; }
            remove { BreakpointStateChange -= value; }
        }

        event EventHandler IBreakpointCollention.DataChanged
        {
            add { BreakpointDataChanged += value; }
            remove { BreakpointDataChanged -= value; }
        }

        bool IBreakpointCollention.Contains(EntityKey obj, Guid part, int line)
        {
            return m_breaks.Contains(obj, part, line);
        }

        void IBreakpointCollention.DisableAll()
        {
            m_breaks.DisableAll();
        }

        void IBreakpointCollention.EnableAll()
        {
            m_breaks.EnableAll();
        }

        Jalnora.Debugx.Common.Breakpoints.Breakpoint IBreakpointCollention.Get(EntityKey obj, Guid part, int line)
        {
            return m_breaks.Get(obj, part, line);
        }

        void IBreakpointCollention.Remove(Jalnora.Debugx.Common.Breakpoints.Breakpoint bp)
        {
            m_breaks.Remove(bp);
        }
        void IBreakpointCollention.RemoveAt(EntityKey obj, Guid part, int line)
        {
            m_breaks.RemoveAt(obj, part, line);
        }

        /// <summary>
        /// Public rather than explicit, so it is reachable on Session directly as well.
        /// </summary>
        public void RemoveAt(EntityKey obj, Guid part)
        {
            m_breaks.RemoveAt(obj, part);
        }

        IEnumerable<Jalnora.Debugx.Common.Breakpoints.Breakpoint> IBreakpointCollention.this[EntityKey obj, Guid part]
        {
            get { return m_breaks[obj, part]; }
        }

        IEnumerable<Jalnora.Debugx.Common.Breakpoints.Breakpoint> IBreakpointCollention.this[EntityKey obj]
        {
            get { return m_breaks[obj]; }
        }
        #endregion


        /// <summary>
        /// Guards m_messages while capture adds, StartCoverageSession clears it, or PerformanceData
        /// loads it.
        /// </summary>
        private object m_msgLock = new object();

        /// <summary>
        /// Stopped has the same value as Paused, so the two cannot be told apart when compared.
        /// </summary>
        public enum State
        {
            Paused = 0,
            Running = 1,
            /// <summary>
            /// Set by the UI's Pause command: the next step stops as at a breakpoint.
            /// </summary>
            Stopped = Paused,
        }

        /// <summary>
        /// The upper-case names are aliases with equal values, not separate session types.
        /// </summary>
        public enum SessionType
        {
            Debug,
            Coverage,
            Performance,
            Release,
            LivePreview,
            CoverageTest,
            PerformanceTest,
            Run,
            Test,
            // The names the MSBuild configuration task (163 SetConfiguration) uses.
            DEBUG = Debug,
            RELEASE = Release,
            PERFORMANCE = Performance,
        }

        /// <summary>
        /// Strict requires an exact line; non-strict accepts any later line. An empty SessionId
        /// matches steps from any session.
        /// </summary>
        internal class ExecPointer
        {
            internal string SessionId = string.Empty;
            internal bool   Strict = false;
            internal bool   Enabled = false;
            internal EntityKey  Object;
            internal int   LineNro;
            internal Step.StepType Type;
        }

        /// <summary>
        /// Pairs a step with the connection that must receive its reply; Send compares instances by
        /// reference to know where to stop popping.
        /// </summary>
        public class StepData
        {
            ServerArgs m_args;
            Step m_step;

            internal StepData(ServerArgs data, Step step)
            {
            	m_args = data;
                m_step = step;
            }

            internal ServerArgs InternalData
            {
                get { return m_args; }
            }

            public Step Step
            {
                get { return m_step; }
            }
        }

        public enum RemoteMessageType
        {
            ControlSelected
            ,LogMessage
        }

        /// <summary>
        /// Reads every header, the body, and the KB id and name once at construction; the values
        /// never change afterwards.
        /// </summary>
        public class RemoteSubscription
        {
            ServerArgs m_args;

            public const string OSName_iPhone = "iPhone";
            public const string OSName_iPad = "iPad";
            public const string OSName_iPod = "iPod";
            public const string OSName_Android = "Android";

            public RemoteSubscription(ServerArgs args)
            {
                m_args = args;
                DeviceId = MessageHelper.GetHeader(m_args, "DeviceId");
                OSName = MessageHelper.GetHeader(m_args, "DeviceOSName");
                Language = MessageHelper.GetHeader(m_args, "GeneXus-Language");
                Theme = MessageHelper.GetHeader(m_args, "GeneXus-Theme");
                OSVersion = MessageHelper.GetHeader(m_args, "DeviceOSVersion");
                DeviceName = MessageHelper.GetHeader(m_args, "DeviceName");
                Data = MessageHelper.GetBody(m_args);
                string kbId;
                string kbName;
                MessageHelper.GetKbIdName(m_args,out kbId,out kbName);
                KnowledgeBaseId = kbId;
                KnowledgeBaseName = kbName;
            }

            internal ServerArgs InternalData
            {
                get { return m_args; }
            }

            public string DeviceId
            {
                get; private set;
            }
            public string OSName
            {
                get; private set;
            }
            public string Language
            {
                get; private set;
            }
            public string Theme
            {
                get; private set;
            }
            public string OSVersion
            {
                get; private set;
            }
            public string DeviceName
            {
                get;
                private set;
            }
            public string KnowledgeBaseId
            {
                get; private set;
            }
            public string KnowledgeBaseName
            {
                get; private set;
            }
            public string Data
            {
                get; private set;
            }
        }

        /// <summary>
        /// Holds a flat dictionary that starts with the sender's non-empty device, language and
        /// theme headers, followed by the JSON body's Data entries.
        /// </summary>
        public class RemoteMessage
        {
            [System.Serializable]
            class MsgData
            {
                public string Type { get;set;}
                public Dictionary<string, string> Data { get; set; }
            }
            Dictionary<string, string> m_data = new Dictionary<string, string>();

            public IDictionary<string, string> InternalData
            {
                get
                {
                    return m_data;
                }
            }

            public RemoteMessageType MessageType
            {
                get;
                set;
            }

            internal RemoteMessage(RemoteSubscription args)
            {
                Add("DeviceId", args.DeviceId);
                Add("Language", args.Language);
                Add("Theme", args.Theme);
                if (args.Data.Length > 0)
                {
                    Deserialize(args.Data);
                }
            }
            /// <summary>
            /// Skips null or empty values, so such keys never appear; a repeated key overwrites the
            /// earlier value.
            /// </summary>
            private void Add(string k, string v)
            {
                if (!string.IsNullOrEmpty(v))
                    m_data[k] = v;
            }
            /// <summary>
            /// Keys in the body overwrite header keys of the same name. For example,
            /// {"Type":"LogMessage","Data":{"Message":"hi"}} sets LogMessage and stores "hi" under
            /// "Message", which OnMessageReceived writes to the output pane.
            /// </summary>
            private void Deserialize(string data)
            {
                System.Web.Script.Serialization.JavaScriptSerializer ser = new System.Web.Script.Serialization.JavaScriptSerializer();
                MsgData msg = ser.Deserialize<MsgData>(data);
                switch (msg.Type)
                {
                    case "ControlSelected":
                        MessageType = RemoteMessageType.ControlSelected;
                        break;
                    case "LogMessage":
                        MessageType = RemoteMessageType.LogMessage;
                        break;
                }
                foreach (var kvp in msg.Data)
                {
                    Add(kvp.Key, kvp.Value);
                }               
                
            }
            
        }

    }

}
