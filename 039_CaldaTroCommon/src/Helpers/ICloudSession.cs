namespace CaldaTro.Common.Helpers
{
	/// <summary>
	/// A signed-in session with the online account service; its id goes with each request.
	/// </summary>
	public interface ICloudSession
	{
		string Id { get; }
	}
}
