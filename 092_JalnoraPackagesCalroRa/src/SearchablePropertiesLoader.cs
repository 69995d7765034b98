using System.Collections.Generic;
using CaldaTro.Common;

namespace Jalnora.Packages.CalroRa
{
	/// <summary>
	/// The searchable properties (the names SearchablePropertyMapLoader maps) with the values a
	/// search offers for each; no property lists fixed values of its own here.
	/// </summary>
	internal class SearchablePropertiesLoader
	{
		internal Dictionary<string, List<string>> GetSearchableProperties()
		{
			Dictionary<string, List<string>> searchableProps = new Dictionary<string, List<string>>();
			foreach (string name in new SearchablePropertyMapLoader().GetMapping().Keys)
				searchableProps[name] = new List<string>();
			return searchableProps;
		}
	}
}
