/*
 * Stores a progress range (default 1 to 100), a current value and a fill colour for a status bar
 * panel switched to owner-drawn style. The setters store values as given, with no clamping or
 * ordering check between Minimum, Maximum and Value.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Jalnora.FrameworkDE.Controls
{
	public class ProgressStatusBarPanel : StatusBarPanel
	{
		int		m_Value;
		Color	m_Color;
		int m_Minimum = 1;
		int m_Maximum = 100;
		public ProgressStatusBarPanel()
		{
			Style = StatusBarPanelStyle.OwnerDraw;
			m_Color = SystemColors.Highlight;
		}



		public int Minimum
		{
			get{ return m_Minimum;    }
			set{ m_Minimum = value;  }
		}

		public int Maximum
		{
			get{ return m_Maximum;  }
			set{ m_Maximum = value;  }
		}
		

		public int Value
		{
			get{ return m_Value;  }
			set{ m_Value = value;  }
		}

		public Color ForeColor
		{
			get {return m_Color;}
			set {m_Color = value;}
		}
	}
}
