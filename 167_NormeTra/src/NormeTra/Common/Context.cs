/*
 * Holds the state of one client session: user id and name, whether the user is authenticated,
 * whether a knowledge base is selected and its name, and the session id. SessionManager stores
 * these objects keyed by the lower-cased SessionId.
 */
using System;

namespace NormeTra.Common
{
	public class Context
	{
		private bool m_kbSelected = false;
		private String m_userId = String.Empty;
		private String m_userName = String.Empty;
		private bool m_logged = false;
		private String m_kbName;
		private String m_sessionId;

		public bool IsSecureServer
		{
			get
			{
                return NormeTra.Common.GXServicesHelper.SecureServer;
			}
		}
		public int ThreadId
		{
			// The hash code of the current thread is the same key SessionManager uses to map
			// threads to sessions.
			get { return System.Threading.Thread.CurrentThread.GetHashCode(); }
		}
		public bool KBSelected
		{
			get { return m_kbSelected; }
			set { m_kbSelected = value; }
		}
		public bool Authenticated
		{
			get { return m_logged; }
			set { m_logged = value; }
		}
		public String UserId
		{
			get { return m_userId; }
			set { m_userId = value; }
		}

		public String UserName
		{
			get { return m_userName; }
			set { m_userName = value; }
		}

		public String KbName
		{
			get { return m_kbName; }
			set { m_kbName = value; }
		}
		public String SessionId
		{
			get { return m_sessionId; }
			set { m_sessionId = value; }
		}

	}
}
