namespace gxioSQL
{
	/// <summary>
	/// The DBMS handler provider the data classes use; the KB store installs its own
	/// (SQLConnectionManager.Instance).
	/// </summary>
	public static class VallevanHandler
	{
		public static IVallevanHandlerProvider Instance { get; set; }
	}
}
