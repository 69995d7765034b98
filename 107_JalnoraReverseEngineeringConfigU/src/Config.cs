using System.Collections.Specialized;
using System.Configuration;

namespace Jalnora.ReverseEngineering.Config
{
	/// <summary>
	/// The reverse engineering's settings in the program's .config file, by section and key: a
	/// section ("app") declared as a NameValueSectionHandler, holding &lt;add key=".." value=".."/&gt;.
	/// A missing section or key reads as an empty string.
	/// </summary>
	public static class Config
	{
		private static bool appLoaded;

		/// <summary>
		/// Set once the wizard has built its pages; a page waits for it before it loads lists.
		/// </summary>
		public static bool AppLoaded
		{
			get { return appLoaded; }
			set { appLoaded = value; }
		}

		public static string Get(string section, string key)
		{
			NameValueCollection values = ConfigurationManager.GetSection(section) as NameValueCollection;
			string value = values == null ? null : values[key];
			return value == null ? "" : value;
		}
	}
}
