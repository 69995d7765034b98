/*
 * Rebuilds a data view's index list from XML. Deserialize clears the existing indexes, loads the
 * Indexes subtree into an XmlDocument and builds one DataViewIndex per Object node, then applies
 * an optional Properties sibling to the part. Each index gets its name, guid, type and
 * description, then its platforms, then its members resolved to model attributes, and then
 * structure properties. The index is added to the part, and only after that are its own properties
 * applied.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packaging;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common;
using Jalnora.Common.Collections.Tables;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.KMW
{
	internal class DataViewIndexes
	{
		internal static void Deserialize(DataViewIndexesPart part, XPathNavigator xPath, OutputMessages output)
		{
			// Clearing first means a source with no Indexes element leaves the part with no
			// indexes.
			part.ClearIndexes();

			if (xPath.MoveToChild("Indexes", ""))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(xPath.ReadSubtree());

				XmlNodeList objNodeList = doc.SelectNodes("Indexes/Object");
				foreach (XmlNode node in objNodeList)
				{
					DeserializeIndex(part, node, output);
				}

				// The navigator is still on Indexes after its subtree is read, so this looks for a
				// Properties element that follows it. That element is checked only when Indexes
				// exists.
				if (xPath.MoveToNext("Properties", ""))
				{
					part.DeserializeFromXml<KMString>(xPath.OuterXml, output);
				}


			}
		}

		private static void DeserializeIndex(DataViewIndexesPart part, XmlNode xmlNode, OutputMessages output)
		{
			if (xmlNode == null)
				return;

			string value;
			DataViewIndex idx = new DataViewIndex(part.Model);
			value = ((XmlElement)xmlNode).GetAttribute("name");
			idx.Name = value;
			value = ((XmlElement)xmlNode).GetAttribute("guid");
			if (string.IsNullOrEmpty(value))
			{
				// With no guid attribute, the guid is built by GuidHelper.Create from the index
				// object class and the index name.
				idx.Guid = GuidHelper.Create(ObjClass.DataViewIndex, idx.Name, false);
			}
			else
			{
				idx.Guid = new Guid(value);
			}
			value = ((XmlElement)xmlNode).GetAttribute("Type");
			// Parses the type case-insensitively. An empty or unknown Type throws
			// ArgumentException, which is not caught here.
			idx.IndexType = (IndexType)Enum.Parse(typeof(IndexType), value, true);
			value = ((XmlElement)xmlNode).GetAttribute("description");
			idx.Description = value;

			XmlNode tmpNode;
			XmlNodeList platformList = xmlNode.SelectNodes("Platforms/DataViewIndexesPlatform");
			int platformDbms;
			DataViewIndexesPlatform platform;

			foreach (XmlElement platformElement in platformList)
			{
				// Dbms is parsed outside the try block, so a non-numeric value ends the whole
				// deserialization. A GxException inside the block only drops that platform and
				// records an error in output.
				platformDbms = int.Parse(platformElement.GetAttribute("Dbms"));
				platform = new DataViewIndexesPlatform(part.Model);
				try
				{
					platform.Dbms = platformDbms;
					tmpNode = platformElement.SelectSingleNode("PlatformProperties/Properties");
					if (tmpNode != null)
						platform.Properties.DeserializeFromXml<KMString>(tmpNode.OuterXml, output);
					idx.AddPlatform(platform);
				}
				catch (GxException e)
				{
					output.Add(new OutputError(e.Message + Messages.IdxPlatInfo, MessageLevel.Error));
				}
			}

			XmlNodeList members = xmlNode.SelectNodes("Part/Members/Member");
			string order, name;
			IndexMember m;
			foreach (XmlElement member in members)
			{
				order = member.GetAttribute("Order");
				name = member.InnerText;

				m = new IndexMember(idx.DataViewIndexStructure);
				// Members are resolved by attribute name in the model. Unlike a platform failure,
				// an unknown name throws and is not caught.
				m.AttributeKey = CaldaTro.Common.Objects.Attribute.GetKey(part.Model, name);
				if (m.AttributeKey == null)
				{
					throw new GxException(Messages.FormatAttributeInStructureDoesNotExist(name, part.DataView.Name));
				}
				// The member Order attribute is parsed case-insensitively into IndexOrder.
				m.Order = (IndexOrder)Enum.Parse(typeof(IndexOrder), order, true);
				idx.DataViewIndexStructure.Members.Add(m);
			}

			tmpNode = xmlNode.SelectSingleNode("Part/Properties");
			if (tmpNode != null)
				idx.DataViewIndexStructure.DeserializeFromXml<KMString>(tmpNode.OuterXml);

			part.AddIndex(idx);

			tmpNode = xmlNode.SelectSingleNode("Properties");
			if (tmpNode != null)
			{
				// Keeps the name from the name attribute. If the Properties block carries a
				// different Name, the value from the attribute is put back; for example,
				// name="IDX1" stays IDX1.
				string nameFromInfo = idx.Name;
				idx.DeserializeFromXml<KMString>(tmpNode.OuterXml);
				idx.Name = nameFromInfo; 
			}
		}
	}
}
