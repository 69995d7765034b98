using Vallevan.Configuration;

namespace gxioSQL
{
	/// <summary>
	/// The connection string of the data classes, read from the configuration provider the KB
	/// store sets (the calling thread's current KB).
	/// </summary>
	public static class Configuration
	{
		public static IConfigurationProvider ConfigurationProvider { get; set; }

		public static string ConnectionString
		{
			get { return ConfigurationProvider.ConnectionString; }
		}
	}
}
