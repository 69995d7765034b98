/*
 * Serializes entity keys to an XML string and reads them back. Writing emits a root Entities
 * element with a Version attribute, then one Entity element per key holding the StringStorage text
 * that the KBObjectReference type converter produces. Reading parses the string, moves to the
 * Entities root and converts each Entity element's text back through the same converter. Both
 * directions use the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Helpers
{
	public class EntityKeyListConverter
	{
		/// <summary>
		/// Written as the Version attribute value "0"; ReadKeys never reads it back.
		/// </summary>
		private const int version = 0;

		public static string ConvertToString(IEnumerable<EntityKey> keys, ITypeDescriptorContext context)
		{
			// A null sequence gives an empty string, which ConvertFromString in turn reads as no
			// keys.
			if (keys == null) return "";

			using (StringWriter sw = new StringWriter())
			{
				using (XmlTextWriter xmlWriter = new XmlTextWriter(sw))
				{
					XmlWriterHelper writer = new XmlWriterHelper(xmlWriter);
					xmlWriter.WriteStartDocument();
					WriteKeyList(writer, context, keys);
					xmlWriter.WriteEndDocument();
				}
				return sw.ToString();
			}
		}

		private static void WriteKeyList(XmlWriterHelper writer, ITypeDescriptorContext context, IEnumerable<EntityKey> keys)
		{
			writer.BeginNode(PropNames.Entities);
			writer.WriteAttribute(PropNames.Version, version.ToString());
			WriteKeys(writer, context, keys, "", PropNames.Entity);
			writer.EndNode();
		}

		private static class PropNames
		{
			public const string Entities = "Entities";
			public const string Entity = "Entity";
			public const string Version = "Version";
		}

		public static void WriteKeys(XmlWriterHelper writer, ITypeDescriptorContext context, IEnumerable<EntityKey> keys, string outerNode, string elementName)
		{
			TypeConverter kbRefConv = TypeDescriptor.GetConverter(typeof(KBObjectReference));
			// Without a converter able to produce StringStorage nothing is written, not even
			// outerNode; the Entities root from WriteKeyList still appears, but empty.
			if ((kbRefConv == null) || !kbRefConv.CanConvertTo(context, typeof(StringStorage)))
			{
				return;
			}

			if (!string.IsNullOrEmpty(outerNode)) writer.BeginNode(outerNode);
			foreach (EntityKey key in keys)
			{
				KBObjectReference r = new KBObjectReference(key);
				StringStorage storage = kbRefConv.ConvertTo(context, CultureInfo.InvariantCulture, r, typeof(StringStorage)) as StringStorage;
				// Keys whose reference does not convert to a StringStorage are skipped silently,
				// so the output may hold fewer elements than there are keys.
				if (storage != null)
				{
					writer.WriteElement(elementName, storage.ToString());
				}
			}
			if (!string.IsNullOrEmpty(outerNode)) writer.EndNode();
		}

		public static IEnumerable<EntityKey> ConvertFromString(string entityKeyListXml, ITypeDescriptorContext context)
		{
			if (!string.IsNullOrEmpty(entityKeyListXml))
			{
				XPathNavigator navigator = GetPathNavigator(entityKeyListXml);
				if (navigator != null)
				{
					return ReadKeys(navigator, context, PropNames.Entity);
				}
			}

			return new EntityKey[0];
		}

		private static XPathNavigator GetPathNavigator(string entityKeyListXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(entityKeyListXml);
			XPathNavigator navigator = doc.CreateNavigator();
			// The result of MoveToChild is ignored: when the root is not Entities the navigator
			// stays on the document node and ReadKeys selects from there. Malformed XML makes
			// LoadXml throw before this point.
			navigator.MoveToChild(PropNames.Entities, "");
			return navigator;
		}

		/// <summary>
		/// An iterator: nothing is converted until the result is enumerated, and each new
		/// enumeration runs the select and all conversions again.
		/// </summary>
		public static IEnumerable<EntityKey> ReadKeys(XPathNavigator navigator, ITypeDescriptorContext context, string xPath)
		{
			if (navigator != null)
			{
				TypeConverter converter = TypeDescriptor.GetConverter(typeof(KBObjectReference));
				if ((converter != null) && converter.CanConvertTo(context, typeof(StringStorage)))
				{
					foreach (XPathNavigator node in navigator.Select(xPath))
					{
						String storageString = node.Value;

						if (!String.IsNullOrEmpty(storageString))
						{
							StringStorage storage = new StringStorage(storageString);
							KBObjectReference reference = converter.ConvertFrom(context, CultureInfo.InvariantCulture, storage) as KBObjectReference;
							if (reference != null)
							{
								yield return reference.EntityKey;
							}
						}
					}
				}
			}

			yield break;
		}
	}
}
