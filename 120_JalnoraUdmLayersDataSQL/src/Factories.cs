/*
 * Builds the command, data-adapter and data-reader factories for a named connection, and makes
 * that connection the provider's current one before handing any factory back.
 */
using Jalnora.Common.Tracing;
using gxioSQL;

namespace Jalnora.Udm.Layers.Data.SQL
{
	public class Factories
	{
		public static ICommandFactory GetFactory(string connection)
		{
			// The current connection is switched on every call, so the most recent call decides
			// which connection is current.
			GxConnectionProvider.SetCurrentConnection(connection);
			return new SQLCommandFactory(KnowledgeBaseData.GetConnection(connection));
		}

		public static gxioSQL.IDataAdapterFactory GetDataAdapterFactory(string connection)
		{
			GxConnectionProvider.SetCurrentConnection(connection);
			return new SimpleDataAdapterFactory();
		}

		public static Vallevan.IDataReaderFactory GetDataReaderFactory(string connection)
		{
			GxConnectionProvider.SetCurrentConnection(connection);
			return new SimpleDataReaderFactory();
		}
	}
}
