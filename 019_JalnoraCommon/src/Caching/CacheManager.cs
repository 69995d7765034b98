namespace Jalnora.Common.Caching
{
	/// <summary>
	/// The configuration file the caches are set up from. The programs that start the business layer
	/// without the IDE (the build tasks, the team server) point it at their MsBuild.exe.config first.
	/// </summary>
	public static class CacheManager
	{
		public static string ConfigurationFile { get; set; }
	}
}
