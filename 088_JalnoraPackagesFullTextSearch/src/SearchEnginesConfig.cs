/*
 * Adapts the SearchManager singleton for the settings UI. Constructing it subscribes to the engine
 * load and unload events and re-raises both as ConfigChanged. SearchEngines returns a snapshot of
 * the loaded engines.
 */
using System;

namespace Jalnora.Packages.FullTextSearch
{
	public class SearchEnginesConfig
	{
		public SearchEnginesConfig()
		{
			OpenSearch.SearchManager.Instance.SearchEngineLoaded += new EventHandler(SearchManager_SearchEngineLoaded);
			OpenSearch.SearchManager.Instance.SearchEngineUnLoaded += new EventHandler(SearchManager_SearchEngineUnLoaded);
		}

		private void SearchManager_SearchEngineLoaded(object sender, EventArgs e)
		{
			OnConfigChanged();
		}

		private void SearchManager_SearchEngineUnLoaded(object sender, EventArgs e)
		{
			OnConfigChanged();
		}

		public OpenSearch.SearchEngine[] SearchEngines
		{
			get
			{
				// Builds a new array on each call, in Hashtable enumeration order, so later loads
				// and unloads do not change an array already returned.
				return (OpenSearch.SearchEngine[])(new System.Collections.ArrayList(OpenSearch.SearchManager.Instance.SearchEngines.Values).ToArray(typeof(OpenSearch.SearchEngine)));
			}
		}

		public event EventHandler ConfigChanged;

		private void OnConfigChanged()
		{
			if (ConfigChanged != null)
			{
				ConfigChanged(this, new EventArgs());
			}
		}
	}
}
