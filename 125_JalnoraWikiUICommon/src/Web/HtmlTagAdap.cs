using System.ComponentModel;
using Comzept.Genesis.NetRix.ComInterop.Interop;

namespace Jalnora.Packages.Editors.Web.PropertyAdapters
{
	/// <summary>
	/// The property grid's view of a selected HTML element: its tag and its class.
	/// </summary>
	public class HtmlTagAdap
	{
		readonly IHTMLElement m_Element;

		public HtmlTagAdap(IHTMLElement element)
		{
			m_Element = element;
		}

		[ReadOnly(true)]
		public string TagName
		{
			get { return m_Element.GetTagName(); }
		}

		public string ClassName
		{
			get { return m_Element.GetClassName(); }
			set { m_Element.SetClassName(value); }
		}
	}
}
