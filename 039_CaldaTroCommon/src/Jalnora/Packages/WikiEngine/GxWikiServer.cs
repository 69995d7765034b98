using System;

namespace Jalnora.Packages.WikiEngine
{
	/// <summary>
	/// An external wiki server the KB's documentation can be synchronized with: its name, as
	/// the KB's server list shows it, and its address. Stored with the list through XmlSerializer.
	/// </summary>
	[Serializable]
	public class GxWikiServer
	{
		public GxWikiServer()
		{
		}

		public GxWikiServer(string name, string url)
		{
			Name = name;
			Url = url;
		}

		public string Name { get; set; }

		public string Url { get; set; }

		public string UserName { get; set; }

		public override string ToString()
		{
			return Name ?? string.Empty;
		}
	}
}
