/*
 * Holds one diagram layer, made of its id, a list of nodes and a list of edges. The KMW import
 * applies the layer's attributes and then walks the child elements of Nodes. For each element it
 * asks NodeFactory for a node of the matching element name and lets that node import itself.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using Jalnora.Common.Helpers.Kmw;
using System.Xml.XPath;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Parts.Diagram
{
	[Serializable]
	[KmwElement]
	public class Layer
	{
		Guid id;
		List<Node> nodes = new List<Node>();
		List<Edge> edges = new List<Edge>();

		public Layer() : this(Guid.Empty) { }

		public Layer(Guid id)
		{
			this.id = id;
		}

		[KmwElement(Type=KmwElementType.Attribute)]
		public Guid Id
		{
			get { return id; }
			set { id = value; }
		}

		public ICollection<Edge> Edges
		{
			get { return edges; }
		}

		[KmwCollection]
		public ICollection<Node> Nodes
		{
			get { return nodes; }
		}

		/// <summary>
		/// Loads the navigator's subtree into an XmlDocument so the XmlNode overload can do the
		/// work.
		/// </summary>
		internal bool KmwImport(KBModel model, IReferenceResolver resolver, XPathNavigator layerNavigator)
		{

			XmlDocument document = new XmlDocument();
			document.Load(layerNavigator.ReadSubtree());

			return KmwImport(model, resolver, document.DocumentElement);
		}

		/// <summary>
		/// Only the Id attribute is applied. Any other name is accepted and skipped. A malformed
		/// Guid string throws instead of returning false.
		/// </summary>
		internal virtual bool KmwImport(KBModel model, IReferenceResolver resolver, string propertyName,string propertyValue)
		{
			switch (propertyName)
			{
				case "Id":
					this.Id = new Guid(propertyValue);
					return true;
			}
			return true;
		}

		internal bool KmwImport(KBModel model, IReferenceResolver resolver, XmlNode layerNode)
		{

			// Reads attributes first, so Id is set before any node is imported.
			foreach (XmlAttribute property in layerNode.Attributes)
			{
				if (!KmwImport(model, resolver, property.LocalName, property.Value))
					return false;
			}

			XmlNode nodeHolder = layerNode.SelectSingleNode("Nodes");
			// A layer with no Nodes element is still a successful import, with zero nodes.
			if (nodeHolder==null) return true;

			foreach (XmlNode nodeDescriptor in nodeHolder.ChildNodes)
			{
				// Skips whitespace, comments and other non-element children. Passing them on would
				// send their names to NodeFactory.
				if (nodeDescriptor.NodeType == XmlNodeType.Element)
				{
					// An element name that NodeFactory does not know throws, which aborts the
					// import of the whole layer. A node whose own import returns false is simply
					// left out.
					Node node = NodeFactory.CreateNode(nodeDescriptor.LocalName);
					if (node.KmwImport(model, resolver, nodeDescriptor))
						Nodes.Add(node);
				}
			}
			return true;
		}
	}
}
