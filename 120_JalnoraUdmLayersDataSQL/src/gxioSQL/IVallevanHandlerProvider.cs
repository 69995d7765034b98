using Vallevan.Data;

namespace gxioSQL
{
	/// <summary>
	/// Hands the data classes the DBMS handler of the calling thread.
	/// </summary>
	public interface IVallevanHandlerProvider
	{
		IDbmsHandler GetVallevanHandler();
		IDbmsHandler GetNewVallevanHandler();
		void SetHandler(IDbmsHandler handler);
		bool RemoveHandler();
		void ClearHandlers();
		string HandlerSlotName { get; }
	}
}
