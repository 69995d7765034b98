/*
 * Hands out database connections and DBMS handlers per managed thread. It reuses an open
 * connection on the calling thread where one exists, and otherwise opens a new one through a fresh
 * handler. KBConnectionProvider keeps thread-keyed state in a ThreadHelper, and also keeps weak
 * references to every connection and handler holder it creates, so ClearAllConnections and
 * ClearHandlers can reach those of all threads. Each connection or handler is wrapped in a Holder
 * whose Dispose runs a release action once, closing the connection or disposing the handler's
 * readers. When a thread becomes unreachable, a finalizer queues its still-open connections for
 * the next new thread to adopt. PolicyInjection separately builds an instance of a type and
 * returns it as an interface.
 */
namespace Jalnora.Udm.Layers.Data.SQL
{
    using Jalnora.Common;
    using Jalnora.Common.Database.SQL;
    using Jalnora.Common.Exceptions;
    using Jalnora.Common.Threading;
    using Jalnora.Udm.Framework;
    using Jalnora.Udm.Framework.SQL;
    using Vallevan.Data;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime;
    using System.Threading;

    /// <summary>
    /// Per-thread state lives in m_Helper; the two weak-reference lists span all threads and are
    /// each guarded by locking the list itself.
    /// </summary>
    public class KBConnectionProvider : gxioSQL.IVallevanConnectionProvider, gxioSQL.IVallevanHandlerProvider
    {
        private const string CONNECTION_SLOT_NAME = "gxioSQL.VallevanConnection";
        private const string CONNECTION_INVARIANT = "System.Data.SqlClient";
        private const string HANDLER_SLOT_NAME = "gxioSQL.VallevanHandler";

        /// <summary>
        /// Weak references keep global tracking from holding abandoned holders alive; dead entries
        /// are pruned each time a new connection is added, and the list is emptied by
        /// ClearAllConnections.
        /// </summary>
        private readonly List<Jalnora.Common.WeakReference<Holder<IDbConnection>>> m_AllConnections;
        /// <summary>
        /// Filled by the DbmsHandler setter and GetNewVallevanHandler, emptied only by
        /// ClearHandlers.
        /// </summary>
        private readonly List<Jalnora.Common.WeakReference<Holder<IDbmsHandler>>> m_AllHandlers;
        private readonly ThreadHelper m_Helper;
        /// <summary>
        /// Null until Version first reads the server version; the result is then cached for the
        /// lifetime of the provider.
        /// </summary>
        private gxioSQL.SQLVersion?     m_Version;


        public KBConnectionProvider()
        {
            m_AllConnections = new List<Jalnora.Common.WeakReference<Holder<IDbConnection>>>();
            m_AllHandlers = new List<Jalnora.Common.WeakReference<Holder<IDbmsHandler>>>();
            m_Helper = new ThreadHelper();
        }

        /// <summary>
        /// Each read returns the calling thread's own stored list, already stripped of disposed
        /// holders, so callers can use Item without a null check; changes to the returned list
        /// change the thread's state.
        /// </summary>
        private List<Holder<IDbConnection>> Connections
        {
            get
            {
                return m_Helper.GetConnections();
            }
        }

        /// <summary>
        /// Reads return the calling thread's holder, or null if none is set or it was disposed.
        /// Setting null disposes the current holder; setting a holder replaces the thread's entry
        /// without disposing the previous one and records it for ClearHandlers. The duplicate check
        /// compares holders by reference, since Holder does not override Equals.
        /// </summary>
        private Holder<IDbmsHandler> DbmsHandler
        {
            get
            {
                return m_Helper.GetDbmsHandler();
            }
            set
            {
                if (value != null)
                {
                    m_Helper.SetDbmsHandler(value);

                    lock (m_AllHandlers)
                    {
                        if (!m_AllHandlers.Any(h => value.Equals(h.Target))) m_AllHandlers.Add(new Jalnora.Common.WeakReference<Holder<IDbmsHandler>>(value));
                    }
                }
                else
                {
                    m_Helper.RemoveHandler();
                }
            }
        }

        #region IVallevanConnectionProvider Members

        public string ConnectionSlotName
        {
            get
            {
                return CONNECTION_SLOT_NAME;
            }
        }

        public string ConnectionInvariantString
        {
            get
            {
                return CONNECTION_INVARIANT;
            }
        }

        public gxioSQL.SQLVersion Version
        {
            get
            {
                // Double-checked: the unlocked test skips the lock once a value is cached, and the
                // locked test stops two threads that both saw no value from both querying the
                // server.
                if (!m_Version.HasValue)
                {
                    lock (this)
                    {
                        if (!m_Version.HasValue)
                        {
                            // An untracked connection, so the query touches neither the thread's
                            // connection list nor its handler; the using block closes it.
                            using (IDbConnection conn = NewVallevanConnection())
                            {
                                string version = DataConnection.GetSQLVersion(conn);
                                if (!String.IsNullOrEmpty(version))
                                {
                                    // Only the major part counts, e.g. "12.0.2000.8" gives 12. A
                                    // first segment that is not an integer makes int.Parse throw,
                                    // leaving m_Version unset so the next read tries again.
                                    int major = int.Parse(version.Split('.')[0]);
                                    switch (major)
                                    {
                                        case (int)gxioSQL.SQLVersion.SQL2005:
                                            m_Version = gxioSQL.SQLVersion.SQL2005;
                                            break;
                                        case (int)gxioSQL.SQLVersion.SQL2008:
                                            m_Version = gxioSQL.SQLVersion.SQL2008; //SQLServer 2008
                                            break;
                                        case (int)gxioSQL.SQLVersion.SQL2012:
                                            m_Version = gxioSQL.SQLVersion.SQL2012; //SQLServer 2012
                                            break;
                                        // The literal 12 cannot equal any of the three enum cases
                                        // above, since case labels must be distinct.
                                        case 12:
                                            m_Version = gxioSQL.SQLVersion.SQL2014; //SQLServer 2014
                                            break;
                                        default:
                                            // An unmatched major above 12 maps to SQL2014, and one
                                            // below 12 to SQL2005.
                                            m_Version = (major < 12) ? gxioSQL.SQLVersion.SQL2005 : gxioSQL.SQLVersion.SQL2014;
                                            break;
                                    }
                                }
                                else
                                {
                                    // A null or empty version string falls back to SQL2005.
                                    m_Version = gxioSQL.SQLVersion.SQL2005;
                                }
                            }
                        }
                    }
                }
                return m_Version.GetValueOrDefault();
            }
        }

        public IDbConnection GetVallevanConnection()
        {
            return GetVallevanConnection(false);
        }

        /// <summary>
        /// Removes every entry for this connection from the calling thread's list and detaches its
        /// event handlers, but does not close it; other threads' lists are not touched.
        /// </summary>
        public void RemoveConnection(IDbConnection connection)
        {
            Connections.RemoveAll(ch => ch.Item.Equals(connection));
            RemoveEventHandlers(connection);
        }

        /// <summary>
        /// With newConnection false, the most recently added open connection of the calling thread
        /// is reused. With true, a new one is always opened and appended, so later reuse returns it
        /// first.
        /// </summary>
        public IDbConnection GetVallevanConnection(bool newConnection)
        {
            IDbConnection result;

            List<Holder<IDbConnection>> connections = Connections;

            if (!newConnection)
            {
                // Walks back from the end: each connection not Open is unhooked and dropped, and
                // the first Open one found is returned. For example, with [open, closed, closed],
                // two passes drop the closed ones and the first is returned.
                while (connections.Any())
                {
                    result = connections[connections.Count - 1].Item;

                    if (result.State != ConnectionState.Open)
                    {
                        DataTracing.TraceManager.Debug(string.Format("KBConnectionProvider.GetVallevanConnection returning a {0} connection:'{1}'", result.State,
                                     result.ConnectionString));
                        RemoveEventHandlers(result);
                        connections.RemoveAt(connections.Count - 1);
                    }
                    else
                    {
                        DataTracing.TraceManager.Debug(string.Format("Using CONN_ID:{0}", result.GetHashCode()));
                        return result;
                    }
                }
            }

            // Reached when reuse is off or the thread has no open connection left.
            IDbmsHandler dbmsHandler = gxioSQL.VallevanHandler.Instance.GetNewVallevanHandler();
            // Each new connection is opened through a freshly created handler.
            // GetNewVallevanHandler also installs that handler as this thread's current one.
            result = dbmsHandler.NewConnection(gxioSQL.Configuration.ConnectionString, CONNECTION_INVARIANT);
            // Opened before any registration, so if Open throws, nothing is hooked or tracked.
            result.Open();

            lock (m_AllConnections)
            {
                // Info messages and state changes are only logged; these static handlers are
                // detached again by RemoveEventHandlers or by the holder's release action.
                SqlConnection sqlConn = result as SqlConnection;
                if (sqlConn != null)
                    sqlConn.InfoMessage += ConnectionInfoMessage;

                DbConnection conn = result as DbConnection;
                if (conn != null)
                    conn.StateChange += ConnectionStateChange;

                // Disposing this holder runs ReleaseConnection, which unhooks and closes the
                // connection; connections is the thread's stored list, so the add is seen by later
                // calls on this thread.
                Holder<IDbConnection> connection = new Holder<IDbConnection>(result, ReleaseConnection);
                connections.Add(connection);
                // Drops entries whose holder was collected or already disposed before adding the
                // new one, so the list does not grow with every connection opened.
                m_AllConnections.RemoveAll(h => { Holder<IDbConnection> holder = h.Target; return holder == null || !holder.IsAlive; });
                m_AllConnections.Add(new Jalnora.Common.WeakReference<Holder<IDbConnection>>(connection));
            }

            DataTracing.TraceManager.Debug(string.Format("Using CONN_ID:{0}", result.GetHashCode()));
            return result;
        }

        /// <summary>
        /// The handlers are static methods, so removing them with a new delegate matches the one
        /// added, whichever thread added it; removing twice is harmless.
        /// </summary>
        static void RemoveEventHandlers(IDbConnection conn)
        {
            SqlConnection sqlConn = conn as SqlConnection;
            if (sqlConn != null)
                sqlConn.InfoMessage -= ConnectionInfoMessage;

             DbConnection dbConn = conn as DbConnection;
            if (dbConn != null)
                dbConn.StateChange -= ConnectionStateChange;
        }

        /// <summary>
        /// Release action for connection holders; detaching first means the state change caused by
        /// Close is not logged as an error.
        /// </summary>
        static void ReleaseConnection(IDbConnection conn)
        {
            RemoveEventHandlers(conn);
            conn.Close();
        }
        /// <summary>
        /// Logs the server's informational message, then each SqlError it carries at error level.
        /// </summary>
        static void ConnectionInfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            DataTracing.TraceManager.Info(string.Format("Info_Message received:'{0}', source:{1}", e.Message, e.Source));
            foreach (SqlError error in e.Errors)
            {
                DataTracing.TraceManager.Error(
                    string.Format("SqlError:'{0}', number:{1}, server:{2}, state:{3}", error, error.Number, error.Server, error.State));
            }
        }
        /// <summary>
        /// Any transition to a state other than Open, including an ordinary close of a still-hooked
        /// connection, is logged as an error, followed by a debug-level stack trace of the thread
        /// that caused it.
        /// </summary>
        static void ConnectionStateChange(object sender, StateChangeEventArgs e)
        {
            if (e.CurrentState == ConnectionState.Open)
                return;

            SqlConnection skySqlConnection = sender as System.Data.SqlClient.SqlConnection;
            if (skySqlConnection != null)
            {
                DataTracing.TraceManager.Error(string.Format("ConnectionStateChanged sender:{0} originalState:{1}, currentState:{2} ",
                                                            skySqlConnection.ConnectionString,
                                                            e.OriginalState, e.CurrentState));
            }
            else
            {
                DataTracing.TraceManager.Error(string.Format("ConnectionStateChanged sender:{0} originalState:{1}, currentState:{2} ",
                                                            sender,
                                                            e.OriginalState, e.CurrentState));
            }
            DataTracing.TraceManager.Debug(string.Format("ConnectionStateChanged Stack:{0}", new StackTrace(true)));

        }
        /// <summary>
        /// Unlike GetVallevanConnection, this connection is not tracked, reused or hooked. The
        /// caller owns it and must dispose it.
        /// </summary>
        public IDbConnection NewVallevanConnection()
        {
            // This handler is separate from the thread's own and is never registered with m_Helper
            // or m_AllHandlers.
            IDbmsHandler dbms = new SqlServerHandler();
            IDbConnection conn = dbms.NewConnection(gxioSQL.Configuration.ConnectionString, CONNECTION_INVARIANT);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Closes every live connection created by GetVallevanConnection on any thread and clears
        /// the client pool behind each, then clears handlers through the shared instance. Each
        /// thread's own list keeps the disposed holders until its next Connections read prunes
        /// them.
        /// </summary>
        public void ClearAllConnections()
        {
            lock (m_AllConnections)
            {
                foreach (Jalnora.Common.WeakReference<Holder<IDbConnection>> item in m_AllConnections)
                {
                    Holder<IDbConnection> holder = item.Target;
                    if (holder != null && holder.IsAlive)
                    {
                        try
                        {
                            IDbConnection conn = holder.Item;
                            holder.Dispose();
                            // The cast fails for a connection that is not a SqlConnection; that,
                            // like any other failure here, is logged and the loop continues with
                            // the next holder.
                            SqlConnection.ClearPool((SqlConnection)conn);
                        }
                        catch (Exception ex)
                        {
                            ExceptionManager.LogException(ex);
                        }
                    }
                }
                // Handlers are cleared through the shared VallevanHandler instance rather than by
                // calling this provider's ClearHandlers directly.
                gxioSQL.VallevanHandler.Instance.ClearHandlers();

                m_AllConnections.Clear();
            }
        }

        /// <summary>
        /// Acts only on the calling thread: each connection is unhooked and closed, the list is
        /// emptied, and the thread's handler is removed through the shared instance.
        /// </summary>
        public void CloseVallevanConnection()
        {
            var connections = Connections;
            foreach(Holder<IDbConnection> connection in connections)
            {
                connection.Dispose();
            }
            connections.Clear();

            gxioSQL.VallevanHandler.Instance.RemoveHandler();
        }
        #endregion

        #region IVallevanHandlerProvider Members

        public string HandlerSlotName
        {
            get
            {
                return HANDLER_SLOT_NAME;
            }
        }

        /// <summary>
        /// Disposes every live handler holder recorded on any thread, which disposes its readers;
        /// the thread map keeps the dead holders, and GetDbmsHandler then treats them as absent.
        /// </summary>
        public void ClearHandlers()
        {
            lock (m_AllHandlers)
            {
                foreach(Jalnora.Common.WeakReference<Holder<IDbmsHandler>> item in m_AllHandlers)
                {
                    Holder<IDbmsHandler> holder = item.Target;
                    if (holder != null && holder.IsAlive)
                        holder.Dispose();
                }

                m_AllHandlers.Clear();
            }
        }

        /// <summary>
        /// True only if the calling thread had a live handler, which is then disposed and
        /// forgotten.
        /// </summary>
        public bool RemoveHandler()
        {
            return m_Helper.RemoveHandler();
        }

        /// <summary>
        /// Each call wraps the handler in a new holder, so setting the same handler twice records
        /// it twice.
        /// </summary>
        public void SetHandler(IDbmsHandler handler)
        {
            DbmsHandler = GetHandlerHolder(handler);
        }

        /// <summary>
        /// Falls back to creating, and installing, a new handler when the thread has none or its
        /// holder was disposed.
        /// </summary>
        public IDbmsHandler GetVallevanHandler()
        {
            Holder<IDbmsHandler> holder = DbmsHandler;
            return (holder == null) ? GetNewVallevanHandler() : holder.Item;
        }

        public IDbmsHandler GetNewVallevanHandler()
        {
            IDbmsHandler handler = new SqlServerHandler();
            Holder<IDbmsHandler> holder = GetHandlerHolder(handler);
            // Replaces the thread's current handler without disposing the previous one.
            DbmsHandler = holder;
            lock(m_AllHandlers)
            {
                m_AllHandlers.Add(new Jalnora.Common.WeakReference<Holder<IDbmsHandler>>(holder));
            }

            return handler;
        }

        private static Holder<IDbmsHandler> GetHandlerHolder(IDbmsHandler handler)
        {
            return new Holder<IDbmsHandler>(handler, ReleaseHandler);
        }

        /// <summary>
        /// Releasing only disposes the handler's readers; the handler object itself is left as is.
        /// </summary>
        private static void ReleaseHandler(IDbmsHandler handler)
        {
            handler.DisposeReaders();
        }

        #endregion

        /// <summary>
        /// Owns one item and a release action. After Dispose the item is null and IsAlive is false,
        /// which is how the lists and maps tell dead entries from live ones.
        /// </summary>
        private class Holder<T> : IDisposable where T : class
        {
            private T m_Item;
            private Action<T> m_ReleaseAction;

            private static void NoAction(T item) { }

            public Holder(T item, Action<T> releaseAction)
            {
                m_Item = item;
                // A no-op default keeps Dispose free of a null check.
                m_ReleaseAction = (releaseAction == null) ? NoAction : releaseAction;
            }

            public bool IsAlive
            {
                get { return (m_Item != null); }
            }

            public T Item
            {
                get { return m_Item; }
            }

            /// <summary>
            /// Idempotent: a second call finds IsAlive false and does nothing.
            /// </summary>
            public void Dispose()
            {
                if (IsAlive)
                {
                    m_ReleaseAction(m_Item);
                    m_ReleaseAction = null;
                    m_Item = null;
                }
            }
        }

        /// <summary>
        /// Keys connection lists and handlers by ManagedThreadId, so the Cleaner finalizer, which
        /// runs on another thread, can still reach a finished thread's entries; each map is guarded
        /// by locking itself.
        /// </summary>
        private class ThreadHelper
        {
            private readonly Dictionary<int, List<Holder<IDbConnection>>> m_ThreadConnections;
            private readonly Dictionary<int, Holder<IDbmsHandler>> m_ThreadHandlers;
            /// <summary>
            /// Lists of finished threads that still held a live connection, handed whole to the
            /// next thread that has no list yet.
            /// </summary>
            private readonly Queue<List<Holder<IDbConnection>>> m_AvailableConnections;

            public ThreadHelper()
            {
                m_ThreadConnections = new Dictionary<int, List<Holder<IDbConnection>>>();
                m_ThreadHandlers = new Dictionary<int, Holder<IDbmsHandler>>();
                m_AvailableConnections = new Queue<List<Holder<IDbConnection>>>();
            }

            #region ThreadConnections

            /// <summary>
            /// One dictionary per thread, holding that thread's Cleaner for each helper; when the
            /// thread ends, the dictionary becomes unreachable and each Cleaner's finalizer reports
            /// the thread as finished.
            /// </summary>
            [ThreadStatic]
            private static Dictionary<ThreadHelper, Cleaner> m_ConnectionDisposer;

            public List<Holder<IDbConnection>> GetConnections()
            {
                List<Holder<IDbConnection>> result;
                lock (m_ThreadConnections)
                {
                    if (m_ThreadConnections.TryGetValue(Thread.CurrentThread.ManagedThreadId, out result))
                    {
                        result.RemoveAll(ch => !ch.IsAlive);
                    }
                    else
                    {
                        // For example, thread A ends with two open connections; once its Cleaner
                        // is finalized, the list is queued. The first call from a new thread B
                        // dequeues it, logs both hash codes and uses those connections as its own.
                        result = (m_AvailableConnections.Any()) ? m_AvailableConnections.Dequeue() : new List<Holder<IDbConnection>>();
                        result.RemoveAll(ch => !ch.IsAlive);
                        if (result.Any())
                        {
                            string hashes = "";
                            foreach (var holder in result)
                            {
                                if (holder.IsAlive)
                                {
                                    if (hashes != "") hashes += ", ";
                                    hashes += holder.Item.GetHashCode();
                                }
                            }
                            DataTracing.TraceManager.Info(string.Format("Moving connections ({0}) to the current thread", hashes));
                        }
                        m_ThreadConnections.Add(Thread.CurrentThread.ManagedThreadId, result);

                        if (m_ConnectionDisposer == null)
                            m_ConnectionDisposer = new Dictionary<ThreadHelper, Cleaner>();

                        // Registered only when the thread first gets a list, so each thread has at
                        // most one Cleaner per helper.
                        m_ConnectionDisposer.Add(this, new Cleaner(this, result));
                    }
                }

                return result;
            }

            public Holder<IDbmsHandler> GetDbmsHandler()
            {
                Holder<IDbmsHandler> handler;
                lock (m_ThreadHandlers)
                {
                    // A disposed holder counts as no handler.
                    return (m_ThreadHandlers.TryGetValue(Thread.CurrentThread.ManagedThreadId, out handler) && handler.IsAlive) ? handler : null;
                }
            }

            /// <summary>
            /// Null removes the entry without disposing the holder.
            /// </summary>
            public void SetDbmsHandler(Holder<IDbmsHandler> handler)
            {
                lock (m_ThreadHandlers)
                {
                    if (handler != null)
                        m_ThreadHandlers[Thread.CurrentThread.ManagedThreadId] = handler;
                    else
                        m_ThreadHandlers.Remove(Thread.CurrentThread.ManagedThreadId);
                }
            }

            public bool RemoveHandler()
            {
                return RemoveHandler(Thread.CurrentThread.ManagedThreadId);
            }

            private bool RemoveHandler(int threadId)
            {
                Holder<IDbmsHandler> handler;
                lock (m_ThreadHandlers)
                {
                    // A missing or already disposed holder returns false and leaves the map
                    // unchanged.
                    if (!m_ThreadHandlers.TryGetValue(threadId, out handler)) return false;
                    if (!handler.IsAlive) return false;
                    handler.Dispose();
                    m_ThreadHandlers.Remove(threadId);
                }
                return true;
            }

            /// <summary>
            /// Called from a finalizer, so the thread id comes from the Cleaner rather than from
            /// the current thread. Disposes that thread's handler and drops its list, queueing the
            /// list only if some connection in it is still live.
            /// </summary>
            private void ThreadFinished(int threadId, List<Holder<IDbConnection>> connections)
            {
                RemoveHandler(threadId);

                lock (m_ThreadConnections)
                {
                    m_ThreadConnections.Remove(threadId);

                    if (connections.Any(h => h.IsAlive))
                        m_AvailableConnections.Enqueue(connections);
                }
            }

            #endregion

            /// <summary>
            /// Captures the creating thread's id so the finalizer, which runs elsewhere, knows
            /// which thread to clean up.
            /// </summary>
            private class Cleaner
            {
                private readonly ThreadHelper m_Helper;
                private readonly List<Holder<IDbConnection>> m_Connections;
                private readonly int m_ThreadId;
                public Cleaner(ThreadHelper helper, List<Holder<IDbConnection>> connections)
                {
                    m_Helper = helper;
                    m_Connections = connections;
                    m_ThreadId = Thread.CurrentThread.ManagedThreadId;
                }

                ~Cleaner()
                {
                    if (m_Helper != null && m_Connections != null)
                    {
                        m_Helper.ThreadFinished(m_ThreadId, m_Connections);
                    }
                }
            }
        }

    }

    /// <summary>
    /// Instantiates T through its parameterless constructor and returns it typed as the interface
    /// I.
    /// </summary>
    public class PolicyInjection
    {
        public static I Create<T, I>() where T : I, new()
        {
            T t;
            // True only for value types, whose default is not null. For example, a struct goes
            // through new T() and is boxed by the cast to I, while a class has a null default and
            // goes through Activator.CreateInstance<T>().
            if (default(T) != null)
            {
                T target = new T();
                t = target;
            }
            else
            {
                t = Activator.CreateInstance<T>();
            }
            return (I)t;
        }

    }
}
