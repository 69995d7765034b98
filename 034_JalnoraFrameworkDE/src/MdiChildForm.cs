using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// An MDI child window that shows the control of a dockable pane.
	/// </summary>
	public class MdiChildForm : Form
	{
		private readonly DockableControlPane m_Pane;

		public MdiChildForm(DockableControlPane pane)
		{
			m_Pane = pane;
			this.Text = pane.Text;
		}

		public DockableControlPane Pane
		{
			get { return m_Pane; }
		}
	}
}
