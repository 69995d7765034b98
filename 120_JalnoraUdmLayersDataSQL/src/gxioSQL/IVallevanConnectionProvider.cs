using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Hands the data classes the connection of the calling thread (KBConnectionProvider,
	/// GxConnectionProvider).
	/// </summary>
	public interface IVallevanConnectionProvider
	{
		IDbConnection GetVallevanConnection();
		IDbConnection GetVallevanConnection(bool newConnection);
		IDbConnection NewVallevanConnection();
		void RemoveConnection(IDbConnection connection);
		void CloseVallevanConnection();
		void ClearAllConnections();
		string ConnectionSlotName { get; }
		string ConnectionInvariantString { get; }
	}
}
