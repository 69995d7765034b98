namespace gxioSQL
{
	/// <summary>
	/// The connection provider the data classes use; the KB store installs its own
	/// (SQLConnectionManager.Instance).
	/// </summary>
	public static class VallevanConnection
	{
		public static IVallevanConnectionProvider Instance { get; set; }
	}
}
