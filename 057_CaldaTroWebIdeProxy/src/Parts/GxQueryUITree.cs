/*
 * Mirrors a QueryUITree node as a tree that converts to and from a nested XML string. Serialize
 * writes the node's fields and its optional properties XML, then writes each child recursively
 * inside a Children element. Deserialize reads the same layout and rebuilds the wrapped node plus
 * one wrapper per child. The ID and the child list live only on this wrapper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using Jalnora.GXplorer.Common.Parts.UI;
using CaldaTro.WebIdeProxy.GxProperties;
using Jalnora.Patterns.WorkWithDevices;
using Jalnora.Patterns.WorkWithDevices.Model;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace CaldaTro.WebIdeProxy.Parts
{
	public class GxQueryUITree
	{
		QueryUITree m_QueryUITree;
		/// <summary>
		/// Callers or Deserialize fill this list, and Serialize walks it rather than the wrapped
		/// node's own children.
		/// </summary>
		List<GxQueryUITree> m_children;
		string m_ID;

		public GxQueryUITree()
		{
			m_QueryUITree = null;
			m_children = new List<GxQueryUITree>();
		}

		internal GxQueryUITree(QueryUITree QueryUITree)
		{
			m_QueryUITree = QueryUITree;
			m_children = new List<GxQueryUITree>();
		}

		public string ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}

		public List<GxQueryUITree> Children
		{
			get { return m_children; }
			set { m_children = value; }
		}

		public string Name
		{
			get { return m_QueryUITree.Name; }
		}

		public string Description
		{
			get { return m_QueryUITree.Description; }
		}

		public string Type
		{
			get { return m_QueryUITree.Type; }
		}

		public bool Leaf
		{
			get { return m_QueryUITree.Leaf; }
		}

		public GxPropertiesObject Properties
		{
			get { return (m_QueryUITree.Data == null) ? new GxPropertiesObject() : new GxPropertiesObject(m_QueryUITree.Data as PropertiesObject); }
		}

		/// <summary>
		/// Serializes this instance
		/// </summary>
		/// <returns>XML serialized instance</returns>
		public string Serialize()
		{
			StringBuilder sb = new StringBuilder();
			StringWriter sw = new StringWriter(sb);
			string xProps = "";
			string xChilds = "";

			using (XmlTextWriter xml = new XmlTextWriter(sw))
			{
				xml.WriteStartElement("GxQueryUITree");

				// ID
				xml.WriteElementString("ID", ID.ToString());
				// Name
				xml.WriteElementString("Name", Name);
				// Description
				xml.WriteElementString("Description", Description);
				// Type
				xml.WriteElementString("Type", Type);
				// Leaf
				xml.WriteElementString("Leaf", Leaf.ToString().ToLower());
				
				// Properties
				if (m_QueryUITree.Data != null)
				{
					xml.WriteStartElement("Properties");

					xProps = (m_QueryUITree.Data as PropertiesObject).SerializeToXml();
					// WriteRaw inserts the properties XML unescaped, so it becomes child elements
					// of Properties, which Deserialize later reads back through InnerXml.
					xml.WriteRaw(xProps);

					xml.WriteEndElement();
				}

				// Children
				xml.WriteStartElement("Children");

				foreach (GxQueryUITree child in m_children)
				{
					xChilds = child.Serialize();
					// Each child's complete GxQueryUITree element is nested unescaped under
					// Children, giving one element per child at any depth.
					xml.WriteRaw(xChilds);
				}

				xml.WriteEndElement();

				xml.WriteEndElement();

			}

			return sb.ToString();
		}

		/// <summary>
		/// Deserializes this instance
		/// </summary>
		/// <param name="s">The serialized instance string</param>
		public void Deserialize(string s)
		{
			using (StringReader sr = new StringReader(s))
			{
				XmlTextReader xml = new XmlTextReader(sr);
				// A document that declares a DTD throws instead of loading, and with both
				// resolvers null no external resources are fetched while parsing.
				xml.DtdProcessing = DtdProcessing.Prohibit;
				xml.XmlResolver = null;
				XmlDocument xDoc = new XmlDocument();
				xDoc.XmlResolver = null;
				xDoc.Load(xml);

				// ID, Name, Description, Type, Leaf and Children are required, because
				// SelectSingleNode returns null for a missing one and reading InnerText then
				// throws. bool.Parse accepts the lowercase "true" or "false" that Serialize
				// writes.
				string str_ID				= xDoc.SelectSingleNode(@"/GxQueryUITree/ID").InnerText;
				string str_Name				= xDoc.SelectSingleNode(@"/GxQueryUITree/Name").InnerText;
				string str_Description		= xDoc.SelectSingleNode(@"/GxQueryUITree/Description").InnerText;
				string str_Type				= xDoc.SelectSingleNode(@"/GxQueryUITree/Type").InnerText;
				bool bool_Leaf				= bool.Parse(xDoc.SelectSingleNode(@"/GxQueryUITree/Leaf").InnerText);
				PropertiesObject props		= null;
				// Properties is optional, matching Serialize, which omits it when the node has no
				// data; in that case the node is built with null properties.
				XmlNode propsNode			= xDoc.SelectSingleNode(@"/GxQueryUITree/Properties");

				if (propsNode != null)
				{
					string xProps = xDoc.SelectSingleNode(@"/GxQueryUITree/Properties").InnerXml;
					props = new PropertiesObject();
					props.DeserializeFromXml(xProps);
				}				

				m_QueryUITree = new QueryUITree(str_Name, str_Description, str_Type, bool_Leaf, props);

				m_QueryUITree.Children = new List<QueryUITree>();
				
				ID = str_ID;

				// Each child's outer XML is parsed again recursively as a document of its own and
				// the result is appended. Calling Deserialize on an instance that already has
				// children therefore adds to them.
				foreach (XmlNode child in xDoc.SelectSingleNode(@"/GxQueryUITree/Children").ChildNodes)
				{
					GxQueryUITree xml_child = new GxQueryUITree();
					xml_child.Deserialize(child.OuterXml);
					m_children.Add(xml_child);
				}
			}
		}
	}
}
