using System;

namespace CaldaTro.Common.Parts.WebForm
{
	[Serializable]
	public class HtmlTag: HtmlElement
	{
		private readonly string m_name;
		public HtmlTag(string name)
		{
            m_name = name;
        }
		public string Name {get{return m_name;}}
		/// <summary>
		/// The tag name is reused unchanged as the XML element name.
		/// </summary>
		public override string XmlName { get { return m_name;} }
	}
}
