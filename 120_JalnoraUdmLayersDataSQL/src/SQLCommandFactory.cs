using System.Data;
using gxioSQL;

namespace Jalnora.Udm.Layers.Data.SQL
{
	/// <summary>
	/// Commands on the given connection, made by the thread's DBMS handler and enlisted in the
	/// connection's open transaction; disposing one drops it from the handler's cache
	/// (CustomCommand).
	/// </summary>
	public class SQLCommandFactory : ICommandFactory
	{
		private readonly IDbConnection m_Connection;

		public SQLCommandFactory(IDbConnection connection)
		{
			m_Connection = connection;
		}

		public IDbCommand GetCommandFromSelect(string select)
		{
			IDbCommand command = VallevanHandler.Instance.GetVallevanHandler().NewCommandFromCache(select, m_Connection);
			command.Transaction = VallevanTransaction.GetCurrentTransaction(m_Connection);
			return new CustomCommand(command);
		}

		public SQLVersion Version
		{
			get { return ((GxConnectionProvider)VallevanConnection.Instance).Version; }
		}
	}
}
