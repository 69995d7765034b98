using System.Data;
using System.Data.Common;
using Jalnora.Udm.Architecture.Common;
using ValleVan.GX;
using gxioSQL;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Data.SqlClient;
using Jalnora.Udm.Layers;
using Jalnora.Udm.Layers.Common;
using Jalnora.Udm.Layers.Data;
using Jalnora.Udm.Framework.SQL;
using Jalnora.Common.Helpers.RegistryUtilities;
using Jalnora.Udm.Layers.Data.Common;

namespace Jalnora.Udm.Layers.Data.SQL
{
	/// <summary>
	// Represents a data link for Microsoft SQL Server  knowledge bases
	/// </summary>
	public class KnowledgeBaseData
	{
		/// <summary>
		/// Resolves the connection through the location of the given KB.
		/// </summary>
		internal static IDbConnection GetConnection(IKBConnectionInfo connection)
		{
			return GetConnection(connection.Location);
		}

		/// <summary>
		// Establishes a connection to a Microsoft SQL Server knowledge base and
		//	returns a copy of the IDbConnection object.
		/// </summary>
		/// <param name="kbLocation">Knowledge base location, i.e. C:\myKB.</param>
		/// <returns>A copy of the DbConnection object</returns>
		public static IDbConnection GetConnection(string kbLocation)
		{
			// Every method that takes a location must set the current connection first, because
			// the Vallevan singletons act on whichever KB is current.
			GxConnectionProvider.SetCurrentConnection(kbLocation);
			return VallevanConnection.Instance.GetVallevanConnection();
		}

		/// <summary>
		// Establishes a connection to a Microsoft SQL Server knowledge base and
		//	returns the current transaction (if any).
		/// </summary>
		/// <param name="kbLocation">Knowledge base location, i.e. C:\myKB.</param>
		/// <returns>A copy of the DbTransaction object, or null if there is no current transaction.</returns>
		public static IDbTransaction GetCurrentTransaction(string kbLocation)
		{
			GxConnectionProvider.SetCurrentConnection(kbLocation);
			return VallevanTransaction.GetCurrentTransaction();
		}

		/// <summary>
		/// Clear all connections in the current thread. why:"Clearing all connections of GX KBGateway to be able to use a new one."
		/// </summary>
		/// <remarks>This method verifies any opened connection for this thread and close it</remarks>
		public static void ClearAllConnections(string kbLocation)
		{
			GxConnectionProvider.SetCurrentConnection(kbLocation);
			VallevanConnection.Instance.ClearAllConnections();
		}

        
		/// <summary>
		/// Unlike GetConnection, this asks for a new connection rather than the current one.
		/// </summary>
		public static IDbConnection CreateNewConnection(string kbLocation)
		{
			GxConnectionProvider.SetCurrentConnection(kbLocation);
			return VallevanConnection.Instance.NewVallevanConnection();
		}

		/// <summary>
		/// Uses whatever KB was last made current by the methods above, so one of them must have
		/// run first.
		/// </summary>
		public static IDbConnection GetCurrentConnection()
		{
			return VallevanConnection.Instance.GetVallevanConnection();
		}

		public static IDbTransaction GetCurrentTransaction()
		{
			return VallevanTransaction.GetCurrentTransaction();
		}

	}
}
