// Stand-in for the NetRix HTML editing library: a small in-memory HTML DOM behind its interfaces. Attribute
// names are case-insensitive; a missing attribute reads as null. Markup given to SetInnerHTML is read by a
// plain tag reader (start tags with attributes, end tags, text).
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Comzept.Genesis.NetRix.ComInterop.Interop
{
	/// <summary>
	/// A new, empty HTML document; InitNew empties it again.
	/// </summary>
	public class HTMLDocument : HtmlDomDocument, IPersistStreamInit
	{
		public void InitNew()
		{
			GetBody().SetInnerHTML(string.Empty);
		}
	}

	public class HtmlDomDocument : IHTMLDocument2
	{
		readonly HtmlDomNode m_Body;

		public HtmlDomDocument()
		{
			// The body is made with no parent, so its parentNode and GetParentElement give null,
			// unlike MSHTML, where BODY sits under the document's HTML element.
			m_Body = new HtmlDomNode(this, "BODY");
		}

		public IHTMLElement CreateElement(string tagName)
		{
			return new HtmlDomNode(this, tagName);
		}

		public IHTMLElement GetBody()
		{
			return m_Body;
		}
	}

	public class HtmlDomNode : IHTMLDOMNode, IHTMLElement, IHTMLElement2, IHTMLDOMChildrenCollection, IHTMLElementCollection
	{
		public const int ElementNode = 1;
		public const int TextNode = 3;

		readonly HtmlDomDocument m_Document;
		readonly string m_TagName;
		readonly List<KeyValuePair<string, object>> m_Attributes = new List<KeyValuePair<string, object>>();
		readonly List<HtmlDomNode> m_Children = new List<HtmlDomNode>();
		HtmlDomNode m_Parent;
		object m_Text;
		HtmlDomStyle m_Style;

		public HtmlDomNode(HtmlDomDocument document, string tagName)
		{
			m_Document = document;
			m_TagName = tagName.ToUpperInvariant();
		}

		public static HtmlDomNode CreateText(HtmlDomDocument document, string text)
		{
			HtmlDomNode node = new HtmlDomNode(document, "#text");
			node.m_Text = text;
			return node;
		}

		bool IsText { get { return m_TagName == "#TEXT"; } }

		#region IHTMLDOMNode
		public string nodeName { get { return IsText ? "#text" : m_TagName; } }
		public int nodeType { get { return IsText ? TextNode : ElementNode; } }
		public object nodeValue { get { return m_Text; } set { m_Text = value; } }
		public object childNodes { get { return this; } }
		public IHTMLDOMNode parentNode { get { return m_Parent; } }
		public IHTMLDOMNode firstChild { get { return m_Children.Count > 0 ? m_Children[0] : null; } }
		public IHTMLDOMNode previousSibling { get { return Sibling(-1); } }
		public IHTMLDOMNode nextSibling { get { return Sibling(1); } }

		HtmlDomNode Sibling(int offset)
		{
			if (m_Parent == null)
				return null;
			int i = m_Parent.m_Children.IndexOf(this) + offset;
			return i >= 0 && i < m_Parent.m_Children.Count ? m_Parent.m_Children[i] : null;
		}

		public bool hasChildNodes()
		{
			return m_Children.Count > 0;
		}

		public IHTMLDOMNode appendChild(IHTMLDOMNode newChild)
		{
			HtmlDomNode child = (HtmlDomNode)newChild;
			if (child.m_Parent != null)
				child.m_Parent.m_Children.Remove(child);
			child.m_Parent = this;
			m_Children.Add(child);
			return child;
		}

		public IHTMLDOMNode removeChild(IHTMLDOMNode oldChild)
		{
			HtmlDomNode child = (HtmlDomNode)oldChild;
			// Removing a node that is not a child changes nothing and returns that node, unlike
			// MSHTML, which rejects the call with an error.
			if (m_Children.Remove(child))
				child.m_Parent = null;
			return child;
		}

		/// <summary>
		/// Puts the replacement where this node stands and detaches this node.
		/// </summary>
		public IHTMLDOMNode replaceNode(IHTMLDOMNode replacement)
		{
			HtmlDomNode other = (HtmlDomNode)replacement;
			if (m_Parent != null)
			{
				if (other.m_Parent != null)
					other.m_Parent.m_Children.Remove(other);
				m_Parent.m_Children[m_Parent.m_Children.IndexOf(this)] = other;
				other.m_Parent = m_Parent;
				m_Parent = null;
			}
			return this;
		}
		#endregion

		#region IHTMLElement
		public string GetTagName() { return m_TagName; }
		public string GetClassName() { return GetAttribute("class") as string; }
		public void SetClassName(string className) { SetAttribute("class", className, 0); }

		object GetAttribute(string name)
		{
			int i = IndexOf(name);
			return i < 0 ? null : m_Attributes[i].Value;
		}

		int IndexOf(string name)
		{
			return m_Attributes.FindIndex(a => string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase));
		}

		public void GetAttribute(string name, int flags, object[] value)
		{
			value[0] = string.Equals(name, "style", StringComparison.OrdinalIgnoreCase) && m_Style != null ? m_Style.CssText : GetAttribute(name);
		}

		public void SetAttribute(string name, object value, int flags)
		{
			if (string.Equals(name, "style", StringComparison.OrdinalIgnoreCase))
			{
				GetStyle().SetCssText(Convert.ToString(value));
				return;
			}
			int i = IndexOf(name);
			KeyValuePair<string, object> entry = new KeyValuePair<string, object>(name, value);
			if (i < 0)
				m_Attributes.Add(entry);
			else
				m_Attributes[i] = entry;
		}

		public bool RemoveAttribute(string name, int flags)
		{
			int i = IndexOf(name);
			if (i < 0)
				return false;
			m_Attributes.RemoveAt(i);
			return true;
		}

		public void ClearAttributes()
		{
			m_Attributes.Clear();
			m_Style = null;
		}

		public string GetInnerHTML()
		{
			StringBuilder sb = new StringBuilder();
			foreach (HtmlDomNode child in m_Children)
				child.Write(sb);
			return sb.ToString();
		}

		public string GetOuterHTML()
		{
			StringBuilder sb = new StringBuilder();
			Write(sb);
			return sb.ToString();
		}

		/// <summary>
		/// Every element gets an end tag here, so a BR comes out as &lt;BR&gt;&lt;/BR&gt;, unlike
		/// MSHTML, which writes void elements such as BR with no end tag.
		/// </summary>
		void Write(StringBuilder sb)
		{
			if (IsText)
			{
				// WebUtility.HtmlEncode also turns quotes and apostrophes in text into entities,
				// which MSHTML's innerHTML leaves as they are.
				sb.Append(System.Net.WebUtility.HtmlEncode(Convert.ToString(m_Text)));
				return;
			}
			sb.Append('<').Append(m_TagName);
			foreach (KeyValuePair<string, object> a in m_Attributes)
				sb.Append(' ').Append(a.Key).Append("=\"").Append(System.Net.WebUtility.HtmlEncode(Convert.ToString(a.Value))).Append('"');
			if (m_Style != null && m_Style.CssText.Length > 0)
				sb.Append(" style=\"").Append(m_Style.CssText).Append('"');
			sb.Append('>');
			sb.Append(GetInnerHTML());
			sb.Append("</").Append(m_TagName).Append('>');
		}

		static readonly Regex Token = new Regex(@"<(/?)([\w:.-]+)((?:\s+[\w:.-]+(?:\s*=\s*(?:""[^""]*""|'[^']*'|[^\s>]+))?)*)\s*(/?)>|([^<]+)", RegexOptions.Compiled);
		static readonly Regex Attribute = new Regex(@"([\w:.-]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?", RegexOptions.Compiled);

		public void SetInnerHTML(string html)
		{
			foreach (HtmlDomNode child in m_Children)
				child.m_Parent = null;
			m_Children.Clear();
			HtmlDomNode current = this;
			// Unlike MSHTML's parser, this reader closes no element implicitly, so a P stays open
			// across the next P. It also does not recognise comments or declarations:
			// Regex.Matches skips their opening < and the rest becomes text.
			foreach (Match m in Token.Matches(html ?? string.Empty))
			{
				if (m.Groups[5].Success)
					current.appendChild(CreateText(m_Document, System.Net.WebUtility.HtmlDecode(m.Groups[5].Value)));
				else if (m.Groups[1].Value == "/")
				{
					// An end tag closes the nearest open element of that name; a stray one is dropped.
					for (HtmlDomNode n = current; n != this; n = n.m_Parent)
						if (string.Equals(n.m_TagName, m.Groups[2].Value, StringComparison.OrdinalIgnoreCase))
						{
							current = n.m_Parent;
							break;
						}
				}
				else
				{
					HtmlDomNode element = new HtmlDomNode(m_Document, m.Groups[2].Value);
					foreach (Match a in Attribute.Matches(m.Groups[3].Value))
						element.SetAttribute(a.Groups[1].Value, a.Groups[2].Success ? a.Groups[2].Value : a.Groups[3].Success ? a.Groups[3].Value : a.Groups[4].Value, 0);
					current.appendChild(element);
					if (m.Groups[4].Value != "/" && !IsVoid(element.m_TagName))
						current = element;
				}
			}
		}

		static bool IsVoid(string tag)
		{
			return Array.IndexOf(new[] { "BR", "IMG", "INPUT", "HR", "META", "LINK" }, tag) >= 0;
		}

		public void SetOuterHTML(string html)
		{
			HtmlDomNode holder = new HtmlDomNode(m_Document, "DIV");
			holder.SetInnerHTML(html);
			if (m_Parent == null)
				return;
			int at = m_Parent.m_Children.IndexOf(this);
			HtmlDomNode parent = m_Parent;
			parent.removeChild(this);
			foreach (HtmlDomNode n in holder.m_Children.ToArray())
			{
				holder.m_Children.Remove(n);
				n.m_Parent = parent;
				parent.m_Children.Insert(at++, n);
			}
		}

		public object GetChildren() { return new HtmlDomElements(m_Children.FindAll(c => !c.IsText)); }
		public IHTMLElement GetParentElement() { return m_Parent; }
		public object GetDocument() { return m_Document; }

		public IHTMLStyle GetStyle()
		{
			if (m_Style == null)
				m_Style = new HtmlDomStyle();
			return m_Style;
		}
		#endregion

		#region collections (childNodes)
		public int length { get { return m_Children.Count; } }
		public object item(int index) { return m_Children[index]; }
		public int GetLength() { return m_Children.Count; }
		public object Item(object index, object subIndex) { return m_Children[Convert.ToInt32(index)]; }
		#endregion
	}

	public class HtmlDomElements : IHTMLElementCollection
	{
		readonly List<HtmlDomNode> m_Items;

		public HtmlDomElements(List<HtmlDomNode> items)
		{
			m_Items = items;
		}

		public int GetLength() { return m_Items.Count; }
		public object Item(object index, object subIndex) { return m_Items[Convert.ToInt32(index)]; }
	}

	/// <summary>
	/// Inline style: CSS properties in the order set. GetAttribute takes the name with or without its
	/// hyphens ("background-color" or "BACKGROUNDCOLOR").
	/// </summary>
	public class HtmlDomStyle : IHTMLStyle
	{
		readonly List<KeyValuePair<string, string>> m_Items = new List<KeyValuePair<string, string>>();

		static string Key(string name)
		{
			return name.Replace("-", "").ToUpperInvariant();
		}

		int IndexOf(string name)
		{
			string key = Key(name);
			return m_Items.FindIndex(i => Key(i.Key) == key);
		}

		public string CssText
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> i in m_Items)
					sb.Append(sb.Length > 0 ? "; " : "").Append(i.Key).Append(": ").Append(i.Value);
				return sb.ToString();
			}
		}

		public object GetAttribute(string name, int flags)
		{
			int i = IndexOf(name);
			return i < 0 ? null : m_Items[i].Value;
		}

		public void SetAttribute(string name, object value, int flags)
		{
			int i = IndexOf(name);
			KeyValuePair<string, string> item = new KeyValuePair<string, string>(name.ToLowerInvariant(), Convert.ToString(value));
			if (i < 0)
				m_Items.Add(item);
			else
				m_Items[i] = item;
		}

		public bool RemoveAttribute(string name, int flags)
		{
			int i = IndexOf(name);
			if (i >= 0)
				m_Items.RemoveAt(i);
			return i >= 0;
		}

		public void SetCssText(string cssText)
		{
			m_Items.Clear();
			foreach (string declaration in (cssText ?? string.Empty).Split(';'))
			{
				int colon = declaration.IndexOf(':');
				if (colon > 0)
					SetAttribute(declaration.Substring(0, colon).Trim(), declaration.Substring(colon + 1).Trim(), 0);
			}
		}

		public string GetWidth() { return (string)GetAttribute("width", 0); }
		public string GetHeight() { return (string)GetAttribute("height", 0); }
		public string GetBackgroundColor() { return (string)GetAttribute("background-color", 0); }
		public string GetWhiteSpace() { return (string)GetAttribute("white-space", 0); }
	}
}
