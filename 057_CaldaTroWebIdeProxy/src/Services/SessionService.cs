/*
 * Keeps a process-wide map from lower-cased session id to GxContext behind one shared instance,
 * guarded by a static lock. Registering a context replaces the earlier one for that id. It carries
 * over the earlier Data when both contexts refer to the same KB location, and it queues a
 * disconnect command for every other session of the same user. A background loop, started on the
 * first GetInstance, removes expired contexts every ten minutes. Unknown sessions get a fresh
 * GxContext that is not registered.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Entities;

using CaldaTro.Common.Objects;
using System.Threading;
using NormeTra.Common;

namespace CaldaTro.WebIdeProxy.Services
{
    public class SessionService
    {
        /// <summary>
        /// Sleep interval of the expiry loop in milliseconds, where 600000 ms is ten minutes.
        /// </summary>
        const int GC_INTERVAL = 600000;
        static bool m_GC_RUNNING = false;
        static Thread m_GC_Thread;



        static SessionService m_instance = new SessionService();
        static Dictionary<string, GxContext> m_context = new Dictionary<string, GxContext>();
        static readonly object m_syncRoot = new object();



        public static SessionService GetInstance()
        {
            m_instance.EnsureGC();
            return m_instance;
        }

        private void EnsureGC()
        {
            // Locks the shared instance so that concurrent first calls start only one expiry
            // thread.
            lock (this)
            {
                if (m_GC_RUNNING) return;

                ThreadStart runner = new ThreadStart(Gc);
                m_GC_Thread = new Thread(runner);
                m_GC_Thread.Start();
                m_GC_Thread.IsBackground = true;
                m_GC_RUNNING = true;
            }
        }

        private void Gc()
        {
            while (true)
            {
                Thread.Sleep(GC_INTERVAL);


                lock (m_syncRoot)
                {
                    // Expired ids are collected first because removing entries while enumerating
                    // the dictionary would throw.
                    List<string> ids = new List<string>();

                    foreach (var pair in m_context)
                    {
                        if (pair.Value.Expired)
                            ids.Add(pair.Key);
                    }

                    foreach (var id in ids)
                    {
                        m_context.Remove(id);
                    }
                }
            }
        }
        internal bool GetSession(out string sessionId)
        {
            return SessionManager.GetInstance().GetSession(out sessionId);
        }

        public string BuildProccessSession
        {
            get { return SessionManager.GetInstance().BuildProccessSession; }
            internal set { SessionManager.GetInstance().BuildProccessSession = value; }
        }

        public void RegisterSession(string session)
        {
            SessionManager.GetInstance().RegisterSession(session);
        }

        public void RegisterSession(GxContext context)
        {
            string sessionId = context.SessionId.ToLower();
            SessionManager.GetInstance().RegisterSession(context.Context);

            lock (m_syncRoot)
            {
                // Data is reused only when an entry already exists for the id and both contexts
                // have a KB at the same location, ignoring case. A reconnect to the same KB
                // therefore keeps its Data, including the build runner.
                if (m_context.ContainsKey(sessionId) && context.KnowledgeBase != null && m_context[sessionId].KnowledgeBase != null &&
                    m_context[sessionId].KnowledgeBase.Location.ToLower() == context.KnowledgeBase.Location.ToLower())
                    context.Data = m_context[sessionId].Data;

                m_context[sessionId] = context;

                // Runs inside the lock, so the map cannot change while the other sessions are
                // scanned.
                DisconnectPriorSession(sessionId, context);
            }
        }


        private void DisconnectPriorSession(string session, GxContext context)
        {
            foreach (var key in m_context.Keys)
            {
                // For example, if sessions a and b belong to user 7, registering b queues a
                // disconnect for a.
                if (key != session && m_context[key].UserId == context.UserId)
                {
                    Disconnect(key);
                }
            }

        }

        private void Disconnect(string session)
        {
            CaldaTro.WebIdeProxy.Output.GxCommand disconnect = new CaldaTro.WebIdeProxy.Output.GxCommand();
            disconnect.Id = "63EC14A5-B54A-4E1D-A824-3817271B5B35";
            Output.OutputMessage message = new CaldaTro.WebIdeProxy.Output.OutputMessage(Output.OutputMessage.OutputMessageType.Command, CaldaTro.WebIdeProxy.Helpers.GxUtil.ToJson(disconnect));
            var messages = Output.OutputService.Instance.GetOutputForSession(session);
            // Clears the target session's pending output so that the disconnect command is the
            // only queued message.
            messages.Clear();
            messages.Insert(0, message);
        }

        public GxContext GetContext()
        {
            string sessionId;
            if (GetSession(out sessionId))
                return GetContext(sessionId);

            // When there is no current session, a new empty context is returned and it is not
            // stored.
            return new GxContext();
        }

        public GxContext GetContext(string sessionId)
        {
            // Ids are lower-cased here and at registration, so lookups ignore case.
            sessionId = sessionId.ToLower();

            lock (m_syncRoot)
            {
                if (m_context.ContainsKey(sessionId))
                    return m_context[sessionId];
            }

            return new GxContext();
        }

        int CurrentThreadId
        {
            get
            {
                return System.Threading.Thread.CurrentThread.GetHashCode();
            }
        }
    }
}
