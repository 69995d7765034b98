using System;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Holds one control filling it, and hands its text to it (the preview docks the wrapper and
	/// its label, while the wrapped control keeps its own alignment).
	/// </summary>
	public class ControlWrapper : Control
	{
		readonly Control m_Inner;

		public ControlWrapper(Control inner)
		{
			m_Inner = inner;
			m_Inner.Dock = DockStyle.Fill;
			this.Controls.Add(m_Inner);
		}

		public Control Inner
		{
			get { return m_Inner; }
		}

		public override string Text
		{
			get { return m_Inner.Text; }
			set { m_Inner.Text = value; }
		}
	}
}
