/*
 * Builds an in-memory tree of HTML/XML nodes from tag names. HtmlFactory maps each tag name to a
 * node class. HtmlElement keeps an attribute table and a child list, both created only on first
 * write, and each subclass supplies the XmlName it is written under. Text content is held
 * separately in HtmlText.
 */
using System;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Helpers.Enums;

using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Collections.ObjectModel;

namespace CaldaTro.Common.Parts.WebForm
{
	public class HtmlFactory
	{
		private HtmlFactory()
		{
		}

		/// <summary>
		/// Any text that does not parse as a GxControlType yields Unknown instead of an exception.
		/// </summary>
		public static GxControlType StringToControlType(string text)
		{
			GxControlType type;
			if (EnumHelper.TryParse(text, out type))
				return type;

			return GxControlType.Unknown;
		}

		/// <summary>
		/// The tag name's control type picks the class. Column and Grid get dedicated classes, and
		/// every other known type becomes a generic HtmlGxControl that carries its type.
		/// </summary>
		public static IHtmlElement CreateElement(string xmlTagName)
		{
			GxControlType type = GxControlHelper.GetControlTypeFromName(xmlTagName);
			switch (type)
			{
				case GxControlType.Unknown:
					{
						// The fixed names are checked before the user-control lookup.
						// string.Equals is ordinal and case-sensitive, so "Container" falls
						// through to the later checks.
						if (xmlTagName.Equals("container"))
							return new HtmlContainerNode();

						if (xmlTagName.Equals("gxFreeStyle"))
							return new HtmlFreeStyle();

						string userCtrlName = GxControlHelper.GetUserControlType(xmlTagName);
						if (!string.IsNullOrEmpty(userCtrlName))
							return new HtmlUserControl(userCtrlName);

						// A name that matches nothing known becomes a plain tag that keeps the
						// given name.
						return new HtmlTag(xmlTagName);
					}
				case GxControlType.Column:
					return new HtmlGxColumn();
				case GxControlType.Grid:
					return new HtmlGxGrid();
				default:
					return new HtmlGxControl(type);
			}
		}

		public static IHtmlText CreateText(string data)
		{
			return new HtmlText(data);
		}
	}

	[Serializable]
	public abstract class HtmlElement : IHtmlElement
	{
		/// <summary>
		/// Both collections stay null until something is stored, so an element with no content
		/// allocates nothing.
		/// </summary>
		private Hashtable m_attributes;
		private ArrayList m_children;

        public abstract string XmlName
        {
            get;
        }
		public IEnumerable Children
		{
			get
			{
				// Returns a new empty array when there are no children, so callers can enumerate
				// without a null check.
				if (m_children == null)
					return new IHtmlNode[0];
				return m_children;
			}
		}

		public IEnumerable Attributes
		{
			get
			{
				if (m_attributes == null)
					return new DictionaryEntry[0];
				return m_attributes;
			}
		}

		public bool IsEmpty
		{
			get { return (m_attributes == null || m_attributes.Count == 0) && (m_children == null || m_children.Count == 0); }
		}

		public Hashtable Properties
		{
			get
			{
				// Reading Properties creates the table. IsEmpty stays true afterwards, because it
				// also checks Count.
				if (m_attributes == null)
					m_attributes = new Hashtable();
				return m_attributes;
			}
		}

		public void SetAttribute(string name, string value)
		{
			if (m_attributes == null)
				m_attributes = new Hashtable();

			// Overwrites the value of an existing key; Hashtable.Add alone would throw on a
			// duplicate.
			if (m_attributes.Contains(name))
				m_attributes[name] = value;
			else
				m_attributes.Add(name, value);
		}

		public void AppendChild(IHtmlNode node)
		{
			if (m_children == null)
				m_children = new ArrayList();
			m_children.Add(node);
		}

		/// <summary>
		/// Splices htmlElement's children in right after htmlElement in this list, keeping their
		/// order. For example, [a, X, b] where X holds [c, d] becomes [a, X, c, d, b], and X is
		/// left empty. Nothing happens if either list is null or if htmlElement is not a direct
		/// child.
		/// </summary>
		internal void MoveChildrenFrom(HtmlElement htmlElement)
		{
			if (m_children == null || htmlElement.m_children == null)
				return;

			int idx = m_children.IndexOf(htmlElement);
			if (idx == -1)
				return;

			m_children.InsertRange(idx + 1, htmlElement.m_children);
			htmlElement.m_children.Clear();
		}
	}

	[Serializable]
	public class HtmlUserControl : HtmlElement
	{
		private readonly string m_type;

		public HtmlUserControl(string type)
		{
			m_type = type;
		}

        public override string XmlName
        {
            get
            {
                // For example, type "Foo" yields "gxFoo".
                return "gx" + m_type;
            }
        }

		public string Type
		{
			get { return m_type; }
		}
	}

	[Serializable]
	public class HtmlContainerNode : HtmlElement
	{
		public HtmlContainerNode()
		{
		}

		/// <summary>
		/// Copies only the first containerId attribute, then appends the same child node objects
		/// the source element holds.
		/// </summary>
		public HtmlContainerNode(IHtmlElement elem)
		{
			Hashtable props = base.Properties;
			foreach (DictionaryEntry de in elem.Attributes)
			{
				if (de.Key.Equals("containerId"))
				{
					props.Add("containerId", de.Value);
					break;
				}
			}

			foreach (IHtmlNode node in elem.Children)
			{
				base.AppendChild(node);
			}
		}

        public override string XmlName
        {
            get
            {
                return "container";
            }
        }

		public string Id
		{
			// If containerId was never set, the lookup returns null and ToString throws.
			get { return Properties["containerId"].ToString(); }
		}
	}

	[Serializable]
	public class HtmlGxControl : HtmlElement
	{
		private readonly GxControlType m_type;

		public HtmlGxControl(GxControlType type)
		{
			m_type = type;
		}

		public GxControlType Type
		{
			get { return m_type; }
		}

        public override string XmlName
        {
            // The enum name is appended, so GxControlType.Grid becomes "gxGrid".
            get { return "gx" + m_type; }
        }
	}

	[Serializable]
	public class HtmlGxGrid : HtmlGxControl
	{
		public HtmlGxGrid()
			: base(GxControlType.Grid)
		{
		}

		public void AddColumn(HtmlGxColumn column)
		{
			base.AppendChild(column);
		}

		/// <summary>
		/// These are simply the children. AppendChild can still add nodes that are not columns.
		/// </summary>
		public IEnumerable Columns
		{
			get { return Children; }
		}
	}

	[Serializable]
	public class HtmlGxColumn : HtmlElement
	{
		public HtmlGxColumn()
		{
		}

        public override string XmlName
        {
            get { return "gxColumn"; }
        }
    }

	[Serializable]
	public class HtmlFreeStyle : HtmlTag
	{
		/// <summary>
		/// Uses the same fixed name that HtmlFactory recognises for free-style tags.
		/// </summary>
		public HtmlFreeStyle()
			: base("gxFreeStyle")
		{
		}
	}

	[Serializable]
	public class HtmlText : IHtmlText
	{
		private readonly string m_data;

		public HtmlText(string data)
		{
			m_data = data;
		}

		public string Data
		{
			get { return m_data; }
		}
	}
}
