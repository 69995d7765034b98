using System;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A plain HTML tag (not a control) kept by its name, e.g. DIV or BR.
	/// </summary>
	[Serializable]
	public class HtmlTag : HtmlElement
	{
		readonly string m_Name;

		public HtmlTag(string name)
		{
			m_Name = name;
		}

		public string Name
		{
			get { return m_Name; }
		}

		public override string XmlName
		{
			get { return m_Name; }
		}
	}
}
