using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Packages.WikiEngine
{
	/// <summary>
	/// The Wiki options page: the external wiki servers (WikiPropsControl), loaded when the page is shown and kept on Flush.
	/// </summary>
	public class WikiSettings : UserControl, ICategoryLoader
	{
		private WikiPropsControl m_servers = new WikiPropsControl();

		public WikiSettings()
		{
			m_servers.Dock = DockStyle.Fill;
			Controls.Add(m_servers);
		}

		public void LoadData(IParentDesigner parent, object data, ConfigurationCategory category)
		{
			m_servers.LoadData();
		}

		public bool Flush()
		{
			m_servers.Flush();
			return true;
		}
	}
}
