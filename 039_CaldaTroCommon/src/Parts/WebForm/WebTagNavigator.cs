/*
 * Walks a web form's XML tree for a caller, keeping the path from the root to the current tag on a
 * stack. Each move creates a new tag for the node through WebTagFactory and passes the tag below
 * it on the stack as the parent. The root cannot be left, because MoveToNext and MoveToParent
 * refuse when only the root remains.
 */
using System.Collections.Generic;
using System.Xml;

using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Parts.WebForm
{
	internal class WebTagNavigator : INavigator
	{
		private readonly KBObject m_KbObj;
		private readonly Stack<IWebTag> m_XmlStack;

		private WebTagNavigator(KBObject kbObj, XmlElement rootElement)
		{
			m_KbObj = kbObj;
			m_XmlStack = new Stack<IWebTag>();

			if (rootElement != null)
			{
				IWebTag root = WebTagFactory.Create(rootElement, m_KbObj, null);
				if (root != null)
					m_XmlStack.Push(root);
			}
		}

		/// <summary>
		/// Requires a current tag: Peek throws on an empty stack, which is the state when the root
		/// element was null.
		/// </summary>
		public bool MoveToFirst()
		{
			IWebTag webTag = m_XmlStack.Peek();
			XmlNode childNode = webTag.Node.FirstChild;
			if (childNode == null)
				return false;

			m_XmlStack.Push(WebTagFactory.Create(childNode, m_KbObj, webTag));
			return true;
		}

		public bool MoveToNext()
		{
			if (m_XmlStack.Count <= 1)
				return false;

			IWebTag webTag = m_XmlStack.Pop();
			XmlNode nextNode = webTag.Node.NextSibling;
			if (nextNode == null)
			{
				// With no next sibling, the tag is pushed back so the position stays unchanged.
				m_XmlStack.Push(webTag);
				return false;
			}
			IWebTag parentTag = m_XmlStack.Peek();
			m_XmlStack.Push(WebTagFactory.Create(nextNode, m_KbObj, parentTag));
			return true;
		}

		public bool MoveToParent()
		{
			if (m_XmlStack.Count <= 1)
				return false;
			m_XmlStack.Pop();
			return true;
		}

		public IWebTag Current
		{
			get
			{
				if (m_XmlStack.Count > 0)
					return m_XmlStack.Peek();
				return null;
			}
		}

		public static INavigator Create(KBObject kbObj, XmlDocument doc)
		{
			// Forms are expanded first, so the walk covers the expanded document.
			return new WebTagNavigator(kbObj, MultiFormSerializer.ExpandForms(kbObj, doc, GetXmlOptions.None).DocumentElement);
		}

		public static INavigator Create(KBObject kbObj, XmlElement rootElement)
		{
			return new WebTagNavigator(kbObj, rootElement);
		}
	}
}
