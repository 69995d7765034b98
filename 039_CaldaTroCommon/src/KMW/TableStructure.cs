/*
 * Fills a TableStructurePart from XML, adding key items, then composition items, then reading part
 * properties. Key is looked up as a child. Composition and Properties are sought with MoveToNext
 * among siblings that follow the navigator's position, so the three sections must appear in that
 * order. DeserializeAtt resolves each item to an Attribute by guid, then by name, creating one if
 * neither is found.
 */
using System.Xml;
using System.Xml.XPath;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;



namespace CaldaTro.Common.KMW
{
	internal static class TableStructure
	{
		internal static void Deserialize(TableStructurePart part, XPathNavigator xPath, OutputMessages output)
		{
			//Atributos de la llave.
			if (xPath.MoveToChild("Key", ""))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(xPath.ReadSubtree());

				XmlNodeList atts = doc.SelectNodes("Key/Item");
				foreach (XmlNode att in atts)
				{
					// Key items are added first, so key attributes precede composition ones in
					// part.Attributes.
					DeserializeAtt(part, att, true);
				}
			}
			//Atributos
			if (xPath.MoveToNext("Composition", ""))
			{
				XmlDocument doc;
				XmlNodeList atts;
				doc = new XmlDocument();
				doc.Load(xPath.ReadSubtree());
				atts = doc.SelectNodes("Composition/Item");
				foreach (XmlNode att in atts)
				{
					DeserializeAtt(part, att, false);
				}
			}
			//Propiedades específicas de la parte (las de poner el nombre primario).
			if (xPath.MoveToNext("Properties", ""))
			{
				// The whole Properties element, including its own tag, is passed as XML text.
				part.DeserializeFromXml<KMString>(xPath.OuterXml, output);
			}
		}

		private static void DeserializeAtt(TableStructurePart part, XmlNode xmlNode, bool isKey)
		{

			if (xmlNode == null)
				return;

			XmlAttribute attAtt = xmlNode.Attributes["guid"];

			// A guid attribute that is present but malformed makes the Guid constructor throw.
			System.Guid guid = attAtt != null ? new System.Guid(attAtt.Value) : System.Guid.Empty;
			string name = xmlNode.InnerText;

			CaldaTro.Common.Objects.Attribute att = guid != System.Guid.Empty ? CaldaTro.Common.Objects.Attribute.Get(part.Model, guid) : null;

			if (att == null)
			{
				// When neither the guid nor the name matches, a new Attribute is created in the
				// model with the item's text as its name.
				att = CaldaTro.Common.Objects.Attribute.Get(part.Model, name) ?? new CaldaTro.Common.Objects.Attribute(part.Model) { Name = name };
			}

			part.Attributes.Add(new TableAttribute(part, att) { IsKey = isKey });

		}
	}
}
