/*
 * Tracks which session each thread is serving and the Context of each session, in two static
 * dictionaries with separate locks. A thread first calls RegisterSession, and later calls to
 * GetContext() on that thread find its session and then its Context. Session ids are lower-cased
 * on both store and lookup, so matching ignores case. GetInstance returns one shared object, but
 * all the state is static.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;

namespace NormeTra.Common
{
	public class SessionManager
	{
		/// <summary>
		/// The key is the current thread's hash code, taken from CurrentThreadId.
		/// </summary>
		private static Dictionary<int, String> m_thread_session = new Dictionary<int, String>();
        private static readonly object m_syncRootSession = new object();

		private static SessionManager m_instance = new SessionManager();
		/// <summary>
		/// This value is held apart from the per-thread map and is not tied to any thread.
		/// </summary>
		private static String m_buildProcSession = String.Empty;
		private static Dictionary<String, Context> m_context = new Dictionary<string, Context>();
		private static readonly object m_syncRoot = new object();

		public static SessionManager GetInstance()
		{
			return m_instance;
		}

		/// <summary>
		/// Returns false with an empty id when the current thread has no registered session.
		/// </summary>
		public bool GetSession(out String sessionId)
		{
			sessionId = String.Empty;
            lock (m_syncRootSession)
            {
                if (!m_thread_session.ContainsKey(CurrentThreadId))
                    return false;

                sessionId = m_thread_session[CurrentThreadId];
            }
            return true;
		}

		public String BuildProccessSession
		{
			get
			{
				return m_buildProcSession;
			}
			set
			{
				m_buildProcSession = value;
			}
		}

		public void RegisterSession(String session)
		{
            lock (m_syncRootSession)
            {
                session = session.ToLower();
                m_thread_session[CurrentThreadId] = session;
            }
		}

		public void RegisterSession(Context context)
		{
            // The id is lower-cased before the lock is taken, so a null SessionId throws before
            // either map changes.
            String session = context.SessionId.ToLower();
            lock (m_syncRootSession)
            {
                m_thread_session[CurrentThreadId] = session;
            }
			
            // The two locks are taken one after the other and never nested.
            lock (m_syncRoot)
			{
				m_context[session] = context;
			}
		}

		public Context GetContext()
		{
			String gsession;
			if (!GetSession(out gsession))
			{
				// This fresh Context is not stored, so values set on it are not seen by later
				// calls.
				return new Context();
			}
			return GetContext(gsession);
		}

		public Context GetContext(String sessionId)
		{
			sessionId = sessionId.ToLower();
            lock (m_syncRoot)
            {
                if (m_context.ContainsKey(sessionId))
                    return m_context[sessionId];
            }
			return new Context();
		}

		private int CurrentThreadId
		{
			get { return Thread.CurrentThread.GetHashCode(); }
		}
	}
}
