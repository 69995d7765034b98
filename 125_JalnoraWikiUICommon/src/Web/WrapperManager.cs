using System.Collections.Generic;
using Comzept.Genesis.NetRix.ComInterop.Interop;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Editors.Common.Web
{
	/// <summary>
	/// Hands out one wrapper per selected element of an HTML editor, so the property grid keeps
	/// the same object for an element while it stays selected; the wrapped elements belong to
	/// the page of KBObject.
	/// </summary>
	public class WrapperManager
	{
		readonly Dictionary<IHTMLElement, IHTMLElement> m_Wrappers = new Dictionary<IHTMLElement, IHTMLElement>();

		public WrapperManager(HtmlEditor editor, KBObject kbObject)
		{
			Editor = editor;
			KBObject = kbObject;
		}

		public HtmlEditor Editor { get; private set; }
		public KBObject KBObject { get; private set; }

		public IHTMLElement Get(IHTMLElement element)
		{
			IHTMLElement wrapper;
			if (!m_Wrappers.TryGetValue(element, out wrapper))
			{
				wrapper = element;
				m_Wrappers.Add(element, wrapper);
			}
			return wrapper;
		}
	}
}
