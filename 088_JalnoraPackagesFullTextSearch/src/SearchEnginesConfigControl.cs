using System;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Packages.FullTextSearch.OpenSearch;

namespace Jalnora.Packages.FullTextSearch
{
	/// <summary>
	/// The "Search Engines" options page: the loaded external search engines, with Remove to drop the selected one
	/// (through the search manager, which also deletes its description file).
	/// </summary>
	public class SearchEnginesConfigControl : UserControl, ICategoryLoader
	{
		private readonly ListBox m_Engines;
		private readonly Button m_Remove;

		public SearchEnginesConfigControl()
		{
			m_Engines = new ListBox { Dock = DockStyle.Fill };
			m_Remove = new Button { Dock = DockStyle.Bottom, Text = "Remove" };
			m_Remove.Click += Remove_Click;
			Controls.Add(m_Engines);
			Controls.Add(m_Remove);
		}

		public void LoadData(IParentDesigner parent, object data, ConfigurationCategory category)
		{
			m_Engines.Items.Clear();
			SearchEnginesConfig config = data as SearchEnginesConfig;
			if (config == null)
				return;
			foreach (SearchEngine engine in config.SearchEngines)
				m_Engines.Items.Add(engine.Key);
		}

		public bool Flush()
		{
			return true;
		}

		private void Remove_Click(object sender, EventArgs e)
		{
			string key = m_Engines.SelectedItem as string;
			if (key == null)
				return;
			SearchManager.Instance.RemoveSearchEngine(key);
			m_Engines.Items.Remove(key);
		}
	}
}
