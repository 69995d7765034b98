using System.Windows.Forms;

namespace Jalnora.Packages.WikiEngine
{
	/// <summary>
	/// The Synchronization command's dialog: the external wiki servers, loaded when it opens and kept on Flush.
	/// </summary>
	public class SynchronizationWindow : Form
	{
		private WikiPropsControl m_servers = new WikiPropsControl();

		public SynchronizationWindow()
		{
			Text = Resources.Strings.Wiki;
			m_servers.Dock = DockStyle.Fill;
			Controls.Add(m_servers);
			m_servers.LoadData();
		}

		public void Flush()
		{
			m_servers.Flush();
		}
	}
}
