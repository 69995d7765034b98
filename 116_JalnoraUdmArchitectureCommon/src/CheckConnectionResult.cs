/*
 * Holds the outcome of a connection check. The constructors copy the flags, the message, the
 * connection info and an optional exception into private fields, and the read-only properties
 * return them unchanged. Nothing in the class changes them after construction. The five-argument
 * constructor chains to the six-argument one with a null exception, so Exception is null unless
 * the caller passes one.
 */
using System;

using Jalnora.Udm.Framework;

namespace Jalnora.Udm.Architecture.Common
{
	public class CheckConnectionResult
	{
		string m_message;
		bool m_connectionOk;
		bool m_dbExists;
		ConnectionException m_exception;
		IKBConnectionInfo m_info;
		bool m_isValidVersion;

		public CheckConnectionResult(bool ok, bool dbExists, bool validVersion, string msg, IKBConnectionInfo info)
			: this(ok, dbExists, validVersion, msg, info, null)
		{}

		public CheckConnectionResult(bool ok, bool dbExists, bool validVersion, string msg, IKBConnectionInfo info, ConnectionException ex)
		{
			m_message = msg;
			m_connectionOk = ok;
			m_dbExists = dbExists;
			m_exception = ex;
			m_info = info;
			m_isValidVersion = validVersion;
		}

		public bool IsValidSQLVersion
		{
			get { return m_isValidVersion; }
		}

		public IKBConnectionInfo ConnectionInfo
		{
			get { return m_info; }
		}

		public bool DbExists
		{
			get { return m_dbExists; }
		}

		public bool ConnectionOk
		{
			get { return m_connectionOk; }
		}

		public string Message
		{
			get { return m_message; }
		}

		public ConnectionException Exception
		{
			get { return m_exception; }
		}
	}
}
