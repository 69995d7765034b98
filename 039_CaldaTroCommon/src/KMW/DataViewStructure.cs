/*
 * Rebuilds a data view structure from XML. The part is cleared, the Attributes subtree is loaded,
 * and each DataViewAttribute node becomes a part attribute bound to the model attribute named by
 * InternalName, carrying its ExternalName. An optional Platforms sibling then adds one platform
 * per node, and an optional Properties sibling is applied to the part.
 */
using System;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common;
using Jalnora.Common.Collections.Tables;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Types;
using CaldaTro.Common.Resources;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Common.KMW
{
	internal class DataViewStructure
	{
		internal static void Deserialize(DataViewStructurePart part, XPathNavigator xPath, OutputMessages output)
		{
			part.Clear();
			if (xPath.MoveToChild("Attributes", ""))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(xPath.ReadSubtree());
				XmlNodeList attNodeList = doc.SelectNodes("Attributes/DataViewAttribute");
				foreach (XmlNode node in attNodeList)
				{
					DeserializeAtt(part, node, output);
				}

				// Platforms and Properties are read only when Attributes exists. A successful
				// MoveToNext leaves the navigator on Platforms, so Properties is then searched
				// after Platforms; otherwise it is searched after Attributes.
				if (xPath.MoveToNext("Platforms", ""))
				{
					// Reuses the same document; Load replaces the attribute content with the
					// Platforms subtree.
					doc.Load(xPath.ReadSubtree());
					XmlNodeList plats = doc.SelectNodes("Platforms/DataViewStructurePlatform");
					foreach (XmlNode node in plats)
					{
						DeserializePlatform(part, node, output);
					}
				}

				if (xPath.MoveToNext("Properties", ""))
				{
					part.DeserializeFromXml<KMString>(xPath.OuterXml, output);
				}
			}
		}

		private static void DeserializeAtt(DataViewStructurePart part, XmlNode xmlNode, OutputMessages output)
		{
			if (xmlNode == null)
				return;

			string name = ((XmlElement)xmlNode).GetAttribute("InternalName");
			CaldaTro.Common.Objects.Attribute att = CaldaTro.Common.Objects.Attribute.Get(part.Model, name);
			if (att == null)
			{
				// An InternalName that does not match a model attribute stops the whole
				// deserialization, naming both the attribute and the data view.
				throw new GxException(Messages.FormatAttributeInStructureDoesNotExist(name, part.DataView.Name));
			}

			DataViewAttribute dataViewAtt = new Parts.DataViewAttribute(part, att);
			name = ((XmlElement)xmlNode).GetAttribute("ExternalName");
			dataViewAtt.ExternalName = name;
			part.Attributes.Add(dataViewAtt);
		}
		private static void DeserializePlatform(DataViewStructurePart part, XmlNode xmlNode, OutputMessages output)
		{
			if (xmlNode == null)
				return;

			// A non-numeric Dbms throws before the try block. A GxException inside it is reported
			// with Messages.PlatInfo appended, and that platform is not added.
			int dataViewStructurePlatformDbms = int.Parse(((XmlElement)xmlNode).GetAttribute("Dbms"));
			DataViewStructurePlatform plat = new DataViewStructurePlatform(part.Model);
			try
			{
				plat.Dbms = dataViewStructurePlatformDbms;
				XmlNode tmpNode = xmlNode.SelectSingleNode("PlatformProperties/Properties");
				if (tmpNode != null)
					plat.Properties.DeserializeFromXml<KMString>(tmpNode.OuterXml);
				part.Platforms.Add(plat);
			}
			catch (GxException e)
			{
				output.Add(new OutputError(e.Message + Messages.PlatInfo, MessageLevel.Error));
			}
		}
	}
}
