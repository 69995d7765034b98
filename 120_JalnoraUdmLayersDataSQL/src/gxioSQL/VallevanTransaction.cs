/*
 * A database transaction on the calling thread's connection, recorded in a per-thread map from
 * connection to transaction so that GetCurrentTransaction can find it. The constructor begins and
 * records it. Commit, Rollback and Dispose remove the record through End. Savepoints cast to
 * SqlTransaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Vallevan.Data;

namespace gxioSQL
{
	/// <summary>
	/// A database transaction on the calling thread's connection. While it is open, commands made
	/// on that connection take it (GetCurrentTransaction); savepoints let nested levels roll back
	/// alone.
	/// </summary>
	public class VallevanTransaction : IVallevanTransaction
	{
		/// <summary>
		/// A ThreadStatic field would keep an initializer's value only on the first thread, so
		/// Current creates each thread's map lazily.
		/// </summary>
		[ThreadStatic]
		static Dictionary<IDbConnection, VallevanTransaction> s_Current;

		readonly IDbTransaction m_Transaction;
		readonly IDbConnection m_Connection;

		public VallevanTransaction(IsolationLevel isolationLevel)
		{
			m_Connection = VallevanConnection.Instance.GetVallevanConnection();
			m_Transaction = m_Connection.BeginTransaction(isolationLevel);
			// This replaces any transaction already recorded for this connection on this thread.
			Current[m_Connection] = this;
		}

		static Dictionary<IDbConnection, VallevanTransaction> Current
		{
			get { return s_Current ?? (s_Current = new Dictionary<IDbConnection, VallevanTransaction>()); }
		}

		/// <summary>
		/// The open transaction of the calling thread's current connection, or null.
		/// </summary>
		public static IDbTransaction GetCurrentTransaction()
		{
			return GetCurrentTransaction(VallevanConnection.Instance.GetVallevanConnection());
		}

		internal static IDbTransaction GetCurrentTransaction(IDbConnection connection)
		{
			VallevanTransaction transaction;
			if (connection != null && Current.TryGetValue(connection, out transaction))
				return transaction.m_Transaction;
			return null;
		}

		public IsolationLevel IsolationLevel
		{
			get { return m_Transaction.IsolationLevel; }
		}

		public IDbConnection Connection
		{
			get { return m_Connection; }
		}

		public void SetSavePoint(string id)
		{
			((SqlTransaction)m_Transaction).Save(id);
		}

		public void RestoreSavePoint(string id)
		{
			((SqlTransaction)m_Transaction).Rollback(id);
		}

		public void Commit()
		{
			try
			{
				m_Transaction.Commit();
			}
			finally
			{
				// End runs in finally, so the record goes away even when Commit throws.
				End();
			}
		}

		public void Rollback()
		{
			try
			{
				m_Transaction.Rollback();
			}
			finally
			{
				End();
			}
		}

		void End()
		{
			VallevanTransaction current;
			// The identity check keeps an older transaction from removing a newer one on the same
			// connection.
			if (Current.TryGetValue(m_Connection, out current) && current == this)
				Current.Remove(m_Connection);
		}

		public void Dispose()
		{
			End();
			m_Transaction.Dispose();
		}
	}
}
