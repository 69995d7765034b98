/*
 * Wraps another IDbCommand and passes every property and call straight through to it, so callers
 * can treat it as an ordinary command. The one added behaviour is in Dispose, which also clears
 * the command's text from the handler's cache before the wrapped command is disposed.
 */
using System;
using System.Data;

namespace Jalnora.Udm.Layers.Data.SQL
{
	public class CustomCommand: IDbCommand
	{
		/// <summary>
		/// The wrapped command; every member of this class reads or writes this object.
		/// </summary>
		private readonly IDbCommand m_Command;

		public CustomCommand(IDbCommand command)
		{
			m_Command = command;
		}

		#region IDbCommand Members

		public void Cancel()
		{
			m_Command.Cancel();
		}

		public string CommandText
		{
			get { return m_Command.CommandText; }
			set { m_Command.CommandText = value; }
		}

		public int CommandTimeout
		{
			get { return m_Command.CommandTimeout; }
			set { m_Command.CommandTimeout = value; }
		}

		public CommandType CommandType
		{
			get { return m_Command.CommandType; }
			set { m_Command.CommandType = value; }
		}

		public IDbConnection Connection
		{
			get { return m_Command.Connection; }
			set { m_Command.Connection = value; }
		}

		public IDbDataParameter CreateParameter()
		{
			return m_Command.CreateParameter();
		}

		public int ExecuteNonQuery()
		{
			return m_Command.ExecuteNonQuery();
		}

		public IDataReader ExecuteReader(CommandBehavior behavior)
		{
			return m_Command.ExecuteReader(behavior);
		}

		public IDataReader ExecuteReader()
		{
			return m_Command.ExecuteReader();
		}

		public object ExecuteScalar()
		{
			return m_Command.ExecuteScalar();
		}

		public IDataParameterCollection Parameters
		{
			get { return m_Command.Parameters; }
		}

		public void Prepare()
		{
			m_Command.Prepare();
		}

		public IDbTransaction Transaction
		{
			get { return m_Command.Transaction; }
			set { m_Command.Transaction = value; }
		}

		public UpdateRowSource UpdatedRowSource
		{
			get { return m_Command.UpdatedRowSource; }
			set { m_Command.UpdatedRowSource = value; }
		}

		#endregion
		#region IDisposable Members

		public void Dispose()
		{
			// The cache entry is keyed by CommandText, so it is removed while the wrapped command
			// is still alive and before it is disposed.
			gxioSQL.VallevanHandler.Instance.GetVallevanHandler().RemoveFromCache(m_Command.CommandText);

			m_Command.Dispose();
		}

		#endregion
	}
}
