/*
 * Holds one entry of the prompt list: display text plus an optional bitmap icon, both settable
 * after construction.
 */
using System.Drawing;

using System.Windows.Forms;


namespace Jalnora.Wiki.UI.Common.Controls
{
	public class IntelliPromptItem
	{
		
		private string m_text;
		private Bitmap m_icon;
		
		public string Text
		{
			get {return m_text;}
			set {m_text = value;}
		}
		
		public Bitmap Icon
		{
			get {return m_icon;}
			set {m_icon = value;}
		}
		
		public IntelliPromptItem(string text, Bitmap icon)
		{
			m_text = text;
			m_icon = icon;
			
		}
		
		public IntelliPromptItem(string text) : this(text, null)
		{
		}
		
		public IntelliPromptItem() : this("")
		{
		}
		
		/// <summary>
		/// List controls display items through ToString, so the entry shows its text.
		/// </summary>
		public override string ToString()
		{
			return m_text;
		}
	}
}
