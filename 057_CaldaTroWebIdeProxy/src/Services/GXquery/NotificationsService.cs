/*
 * Queues notifications for each client session, for clients that poll for them. A client
 * subscribes a session id, and a worker thread is tied to that session with
 * RegisterThreadWithSession. Lines that the output service sends to the private OutputTarget are
 * then queued, through Notify, for the session of the thread that produced them. GetNotification
 * hands out the oldest queued item as a JSON object string and records the poll time; Notify drops
 * a session whose last poll is older than 100 × Interval milliseconds. Both maps and every queue
 * are touched only under m_lock, and callers reach the service through the Instance singleton.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Text;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;

namespace CaldaTro.WebIdeProxy.Services.GXquery
{
    public class NotificationsService
    {
        /// <summary>
        /// Created on the first call to Instance and shared by every caller afterwards.
        /// </summary>
        private static NotificationsService m_instance;

        // Will hold valid sessions that are currently subscribed by the server
        private Dictionary<string, Session> m_validSessions = new Dictionary<string, Session>();

        // Guards m_validSessions, m_registeredThreads and every session's notification list
        private readonly object m_lock = new object();

        /// <summary>
        /// The single listener registered with the output service; it routes lines back into
        /// m_instance.
        /// </summary>
        private static OutputTarget m_outputTarget;

        // Receives notifications from the App server (currently only Output Service)
        private class OutputTarget : IOutputTarget
        {
            private NotificationsService m_notificationsService;

            const string NOTIFICATION_TYPE_MESSAGE = "OutputMessage";
            const string NOTIFICATION_TYPE_WARNING = "OutputWarningMessage";
            const string NOTIFICATION_TYPE_ERROR = "OutputErrorMessage";

            /// <summary>
            /// Holds text from AddText until the next line-type call, which puts it in front of
            /// that line's value.
            /// </summary>
            string textBuffer;

            internal OutputTarget(NotificationsService srv)
            {
                m_notificationsService = srv;
            }

            public void StartSection(string sectionName) { }
            public void StartSection(string sectionId, string sectionName) { }
            public void StartSection(string sectionName, bool reuseSection) { }
            public void StartSection(string sectionId, string sectionName, bool reuseSection) { }
            public void EndSection(string sectionName, bool success) { }
            public void EndSection(string sectionId, string sectionName, bool success) { }
            public void Clear() { }
            public void Add(OutputError value) { }
            public void AddText(string value)
            {
                textBuffer = textBuffer + value;
            }
            public void AddLine(string value)
            {
                NotifyLine(NOTIFICATION_TYPE_MESSAGE, value);
            }
            public void AddWarningLine(string value)
            {
                NotifyLine(NOTIFICATION_TYPE_WARNING, value);
            }
            public void AddErrorLine(string value)
            {
                NotifyLine(NOTIFICATION_TYPE_ERROR, value);
            }
            public void AddAll(IOutputMessages output, bool textOnly) { }

            public void Show()
            { }

            private void NotifyLine(string LineType, string value)
            {
                // A line from a thread with no registered session is dropped, and the buffer stays
                // pending for a later line from a registered thread.
                if (m_notificationsService.CurrentThreadSession != "")
                {
                    string notificationValue = textBuffer + value;
                    // The object field is left empty and the source is the session id itself. For
                    // example, AddText("a") then AddLine("b") on a thread of session S queues Type
                    // OutputMessage, Parameter "ab", Source S.
                    m_notificationsService.Notify(m_notificationsService.CurrentThreadSession, LineType, "", notificationValue, m_notificationsService.CurrentThreadSession);
                    textBuffer = "";
                }              
            }
        }

        /// <summary>
        /// Each field becomes one key of the JSON object that GetNotification builds.
        /// </summary>
        private class Notification
        {
            public string Type;
            public string Object;
            public string Parameter;
            public string Source;
        }

        private class Session
        {
            public string Id;
            /// <summary>
            /// First in, first out: Notify appends at the end and GetNotification removes index 0.
            /// </summary>
            public List<Notification> notifications = new List<Notification>();

            // When the client calls GetNotification for this session, the time is stored here
            // This way the server knows the client is still there
            public DateTime LastGetNotification;
        }

        // When a thread calls one of the async versions of the IDE Proxy, the threadId is mapped with
        // a session Id, so when that thread calls the Nofitications service, the session is known
        // This way the session id doesn't have to be passed into notification generating methods
        private Dictionary<int, string> m_registeredThreads = new Dictionary<int, string>();

        private NotificationsService()
        {
        }

        public static NotificationsService Instance()
        {
            // Builds the instance and its listener once. If reading CommonServices.Output throws
            // or yields null, the service still queues direct Notify calls but receives no
            // output-service lines.
            if (m_instance == null)
            {
                m_instance = new NotificationsService();
                m_outputTarget = new OutputTarget(m_instance);
                IOutputService outputSrv = null;
                try
                {
                    outputSrv = CommonServices.Output;
                }
                catch (Exception)
                { }
                if (outputSrv != null)
                    outputSrv.AddListener(m_outputTarget);
            }
            return m_instance;
        }

        /// <summary>
        /// In milliseconds; its only use here is the session timeout of 100 × Interval, which is
        /// 100,000 ms with the default of 1000.
        /// </summary>
        private int m_interval = 1000;

        public int Interval
        {
            get { return m_interval; }
            set { m_interval = value; }
        }

        /// <summary>
        /// An empty id is ignored, and an id that is already subscribed keeps its existing session
        /// and queue. A new session starts its timeout from now.
        /// </summary>
        public void Suscribe(string sessionId)
        {
            lock (m_lock)
            {
                if (sessionId != "" && !ValidSession(sessionId))
                {
                    Session s = new Session();
                    s.Id = sessionId;
                    s.LastGetNotification = DateTime.Now;
                    m_validSessions.Add(sessionId, s);
                }
            }
        }

        /// <summary>
        /// Removes the session together with its pending notifications. Threads still registered to
        /// it stay in the map, but Notify then finds no session and queues nothing.
        /// </summary>
        public void UnSuscribe(string sessionId)
        {
            if (sessionId != "")
            {
                lock (m_lock)
                {
                    m_validSessions.Remove(sessionId);
                }
            }
        }

        /// <summary>
        /// Threads can only be tied to a subscribed session; registering the same thread again
        /// replaces its previous session.
        /// </summary>
        public void RegisterThreadWithSession(int threadId, string sessionId)
        {
            lock (m_lock)
            {
                if (sessionId != "" && ValidSession(sessionId))
                {
                    if (!m_registeredThreads.ContainsKey(threadId))
                    {
                        m_registeredThreads.Add(threadId, sessionId);
                    }
                    else
                    {
                        m_registeredThreads[threadId] = sessionId;
                    }
                }
            }
            
        }

        public void UnRegisterThread(int threadId)
        {
            lock (m_lock)
            {
                m_registeredThreads.Remove(threadId);
            }
        }

        private int CurrentThreadId
        {
            get { return Thread.CurrentThread.ManagedThreadId; }
        }

        /// <summary>
        /// Returns "" for an unregistered thread, which the OutputTarget treats as "drop the line".
        /// Taking m_lock here is allowed even when the caller already holds it, because Monitor
        /// locks are re-entrant.
        /// </summary>
        private string CurrentThreadSession
        {
            get
            {
                lock (m_lock)
                {
                    if (m_registeredThreads.ContainsKey(CurrentThreadId))
                    {
                        return m_registeredThreads[CurrentThreadId];
                    }
                    else
                    {
                        return "";
                    }
                }
            }
        }

        /// <summary>
        /// Returns "" both for an unknown session and for an empty queue. Each call removes at most
        /// one item, so a client needs n polls to drain n items, and every poll resets the session
        /// timeout.
        /// </summary>
        public string GetNotification(string sessionId)
        {
            string notification = "";

            lock (m_lock)
            {
                if (ValidSession(sessionId))
                {
                    Session ses = GetSession(sessionId);
                    ses.LastGetNotification = DateTime.Now;

                    if (ses.notifications.Count > 0)
                    {
                        Notification n = ses.notifications[0];

                        // Field values are escaped so quotes, backslashes and control characters
                        // keep the JSON valid.
                        notification = "{\"Type\":\"" + JsonEscape(n.Type) + "\",\"Object\":\"" + JsonEscape(n.Object) + "\",\"Parameter\":\"" + JsonEscape(n.Parameter) + "\",\"Source\":\"" + JsonEscape(n.Source) + "\"}";

                        ses.notifications.RemoveAt(0);
                    }
                }
            }

            return notification;
        }

        private static string JsonEscape(string value)
        {
            if (value == null)
                return "";
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '"' || c == '\\')
                    sb.Append('\\').Append(c);
                else if (c < ' ')
                    sb.Append("\\u").Append(((int)c).ToString("x4"));
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        public void Notify(string sessionId, string notificationType, string notificationObject, string notificationParameter, string notificationSource)
        {
            lock (m_lock)
            {
                // The staleness check runs first, so a session that stopped polling is removed
                // here and this notification is discarded.
                ValidateSession(sessionId);
                if (ValidSession(sessionId))
                {
                    Session ses = GetSession(sessionId);

                    Notification n = new Notification();
                    n.Type = notificationType;
                    n.Object = notificationObject;
                    n.Parameter = notificationParameter;
                    n.Source = notificationSource;

                    ses.notifications.Add(n);
                }
            }
        }

        public void NotifyAll(string notificationType, string notificationObject, string notificationParameter, string notificationSource)
        {
            NotifyAllMain(notificationType, notificationObject, notificationParameter, notificationSource, "");
        }

        public void NotifyAllButThis(string sessionId, string notificationType, string notificationObject, string notificationParameter, string notificationSource)
        {
            NotifyAllMain(notificationType, notificationObject, notificationParameter, notificationSource, sessionId);
        }

        private void NotifyAllMain(string notificationType, string notificationObject, string notificationParameter, string notificationSource, string excludedSession)
        {
            lock (m_lock)
            {
                // Keys are copied to an array first because Notify may remove expired sessions,
                // and removing entries from a dictionary while enumerating it would throw.
                string[] names = (from pair in m_validSessions
                                  select pair.Key).ToArray();

                for (int i = 0; i < names.Length; i++)
                {
                    // An empty excludedSession excludes nobody, because the second condition
                    // fails.
                    if (!(names[i] == excludedSession && excludedSession != ""))
                    {
                        Session s = GetSession(names[i]);
                        // Notify takes m_lock again on the same thread, which the re-entrant lock
                        // permits.
                        Notify(s.Id, notificationType, notificationObject, notificationParameter, notificationSource);
                    }
                }
            }
        }

        private void ValidateSession(string sessionId)
        {
            if (ValidSession(sessionId))
            {
                Session session = GetSession(sessionId);

                if (session != null)
                {
                    // If the client haven't called the server for notifications within
                    // approximately 2 minutes, remove the session register
                    TimeSpan t = DateTime.Now.Subtract(session.LastGetNotification);

                    // With Interval 1000, a session whose last poll was 100,001 ms ago is removed,
                    // and one polled 99,000 ms ago is kept.
                    if (t.TotalMilliseconds > 100 * Interval)
                    {
                        m_validSessions.Remove(sessionId);
                    }
                    
                }
            }
        }

        private Session GetSession(string sessionId)
        {
            Session s = null;
            // TryGetValue leaves s null when the id is absent.
            m_validSessions.TryGetValue(sessionId, out s);

            return s;
        }

        private bool ValidSession(string sessionId)
        {
            return m_validSessions.ContainsKey(sessionId);
        }

    }
}
