/*
 * Event arguments holding a single text value, used for browser status text changes; the text is
 * null when the parameterless constructor is used.
 */
using System;

namespace Jalnora.FrameworkDE.WebUtils
{
	public class TextEventArgs : EventArgs
	{
		private string m_Text;

		#region Constructors
		public TextEventArgs()
			: base()
		{
		}

		public TextEventArgs(string text)
			: this()
		{
			this.Text = text;
		}
		#endregion

		#region Text
		public string Text
		{
			get { return this.m_Text; }
			set { this.m_Text = value; }
		}
		#endregion
	}
}
