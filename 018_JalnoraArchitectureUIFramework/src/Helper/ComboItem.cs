/*
 * Pairs display text with an optional tag object. ToString returns the text, which list controls
 * such as combo boxes show for each item.
 */
namespace Jalnora.Architecture.UI.Framework.Helper
{
	public class ComboItem
	{
		private object m_Tag;
		private string m_Text;

		public ComboItem(string text, object tag)
		{
			m_Tag = tag;
			m_Text = text;
		}
		public ComboItem(string text)
		{
			m_Text = text;
		}

		public object Tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}


		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}

		public override string ToString()
		{
			return m_Text;
		}
	}
}
