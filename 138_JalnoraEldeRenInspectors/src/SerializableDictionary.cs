/*
 * Lets a generic Dictionary pass through XmlSerializer, which cannot handle dictionaries itself.
 * Each entry is written as an item element holding a key element and a value element. Each of
 * those wraps the key or value as serialized by its own type's XmlSerializer, so a string key a
 * becomes a string element with text a inside key.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Jalnora.EldeRen.Inspectors
{
	/// <summary>
	/// A dictionary that XmlSerializer writes and reads (SAPData's cache files): one item element per
	/// entry, holding its key and value elements.
	/// </summary>
	[System.Serializable]
	public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
	{
		public SerializableDictionary()
		{
		}

		/// <summary>
		/// Lets binary serialization rebuild the entries through Dictionary's own serialization
		/// constructor.
		/// </summary>
		protected SerializableDictionary(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
			XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
			// Emptiness is read before Read moves past the wrapper; an empty wrapper has no end
			// element, so returning here skips the final ReadEndElement.
			bool empty = reader.IsEmptyElement;
			reader.Read();
			if (empty)
				return;
			while (reader.NodeType != XmlNodeType.EndElement)
			{
				reader.ReadStartElement("item");
				reader.ReadStartElement("key");
				TKey key = (TKey)keySerializer.Deserialize(reader);
				reader.ReadEndElement();
				reader.ReadStartElement("value");
				TValue value = (TValue)valueSerializer.Deserialize(reader);
				reader.ReadEndElement();
				// Add throws ArgumentException on a repeated key, so XML with the same key twice
				// fails to load.
				Add(key, value);
				reader.ReadEndElement();
				// Skips whitespace so the loop test sees the next item or the wrapper's end
				// element rather than a text node.
				reader.MoveToContent();
			}
			reader.ReadEndElement();
		}

		public void WriteXml(XmlWriter writer)
		{
			XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
			XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
			// Only items are written: XmlSerializer writes the wrapper element itself, and ReadXml
			// consumes it at both ends.
			foreach (KeyValuePair<TKey, TValue> entry in this)
			{
				writer.WriteStartElement("item");
				writer.WriteStartElement("key");
				keySerializer.Serialize(writer, entry.Key);
				writer.WriteEndElement();
				writer.WriteStartElement("value");
				valueSerializer.Serialize(writer, entry.Value);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}
	}
}
