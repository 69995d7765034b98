/*
 * Holds the layered model of a diagram, together with the id of the active layer. It is built
 * either from KMW XML or from binary data. The XML import first applies the graph's attributes,
 * then imports each Layers/Layer element through Layer. Both loading paths end by calling
 * EnsureLayer, so a graph loaded either way has at least one layer.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.Serialization;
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
	public class Graph
	{
		Guid activeLayerId;
		List<Layer> layers = new List<Layer>();

		public Graph()
		{

		}

		[KmwCollection]
		public List<Layer> Layers
		{
			get { return layers; }
		}

		[KmwElement(Type = KmwElementType.Attribute)]
		public Guid ActiveLayerId
		{
			get { return activeLayerId; }
			set { activeLayerId = value; }
		}

		/// <summary>
		/// Copies the navigator's subtree into an XmlDocument so the import can reuse the XmlNode
		/// overload.
		/// </summary>
		internal bool KmwImport(KBModel model, IReferenceResolver resolver, XPathNavigator graphNavigator)
		{
			XmlDocument document = new XmlDocument();
			document.Load(graphNavigator.ReadSubtree());
			return KmwImport(model, resolver, document.DocumentElement);
		}


		/// <summary>
		/// Attributes other than ActiveLayerId are ignored but still count as success. A value that
		/// is not a valid Guid makes the Guid constructor throw.
		/// </summary>
		internal virtual bool KmwImport(KBModel model, IReferenceResolver resolver, string propertyName, string propertyValue)
		{
			switch (propertyName)
			{
				case "ActiveLayerId":
					this.ActiveLayerId = new Guid(propertyValue);
					return true;
			}
			return true;
		}

		internal bool KmwImport(KBModel model, IReferenceResolver resolver, XmlNode graphNode)
		{
			foreach (XmlAttribute property in graphNode.Attributes)
			{
				// A false result from any attribute stops the whole import before the layers are
				// read.
				if (!KmwImport(model, resolver, property.LocalName, property.Value))
					return false;
			}


			XmlNodeList layerNodes = graphNode.SelectNodes("Layers/Layer");

			foreach (XmlNode node in layerNodes)
			{
				Layer layer = new Layer();
				// A layer whose import reports false is left out, and the rest are still added.
				if (layer.KmwImport(model, resolver, node))
					this.Layers.Add(layer);
			}

			// If the XML held no layers, this creates one and makes it active.
			EnsureLayer();
			return true;
		}

		/// <summary>
		/// Returns null when the bytes do not hold a Graph. Only a non-null graph gets the default
		/// layer.
		/// </summary>
		public static Graph Deserialize(byte[] data, object context, SerializationBinder binder)
		{
			Graph graph = Jalnora.Common.Helpers.Convert.ToSerializableObject(data,context,binder) as Graph;
			if (graph != null)
			{
				graph.EnsureLayer();
			}
			return graph;
		}

		/// <summary>
		/// Example: with no layers, this adds one with a new Guid and sets ActiveLayerId to that
		/// Guid. An empty layer list would otherwise leave ActiveLayerId pointing at nothing.
		/// </summary>
		private void EnsureLayer()
		{
			if (Layers.Count == 0)
			{
				Layer layer = new Layer(Guid.NewGuid());
				Layers.Add(layer);
				ActiveLayerId = layer.Id;
			}
		}
	}
}
