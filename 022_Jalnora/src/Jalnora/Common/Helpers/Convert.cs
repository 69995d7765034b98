using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;

namespace Jalnora.Common.Helpers
{
	/// <summary>
	/// Converts the data that parts and outputs store (byte arrays) to and from texts, XML
	/// documents and serializable objects. Texts and XML are stored as UTF-8; other objects with
	/// the binary formatter, whose streaming context carries the owner (the part) being loaded or
	/// saved.
	/// </summary>
	public static class Convert
	{
		public static byte[] ToByteArray(string text)
		{
			return (text != null) ? Encoding.UTF8.GetBytes(text) : null;
		}

		public static byte[] ToByteArray(XmlDocument document)
		{
			return (document != null) ? ToByteArray(document.OuterXml) : null;
		}

		/// <summary>Stores an object: XML documents and texts as UTF-8, anything else serialized.</summary>
		public static byte[] ToByteArray(object graph, object context)
		{
			if (graph == null)
				return null;
			if (graph is XmlDocument)
				return ToByteArray((XmlDocument)graph);
			if (graph is string)
				return ToByteArray((string)graph);
			using (MemoryStream stream = new MemoryStream())
			{
				new BinaryFormatter(null, new StreamingContext(StreamingContextStates.All, context)).Serialize(stream, graph);
				return stream.ToArray();
			}
		}

		/// <summary>The UTF-8 text of the data (a leading byte order mark is dropped); null for no data.</summary>
		public static string ToString(byte[] data)
		{
			return ToString(Encoding.UTF8, data);
		}

		public static string ToString(byte[] data, object context)
		{
			return ToString(data);
		}

		public static string ToString(Encoding encoding, byte[] data)
		{
			if (data == null)
				return null;
			string text = encoding.GetString(data);
			return (text.Length > 0 && text[0] == '\uFEFF') ? text.Substring(1) : text;
		}

		public static XmlDocument ToXmlDocument(string xml)
		{
			if (xml == null)
				return null;
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			return document;
		}

		/// <summary>The XML document stored in the data; null for no data.</summary>
		public static XmlDocument ToXmlDocument(byte[] data, object context)
		{
			return (data != null && data.Length > 0) ? ToXmlDocument(ToString(data)) : null;
		}

		public static object ToSerializableObject(byte[] data, object context)
		{
			return ToSerializableObject(data, context, null);
		}

		/// <summary>
		/// Reads back what <see cref="ToByteArray(object, object)"/> stored: data holding XML text
		/// gives the XML document, other data is deserialized (types mapped by the binder when
		/// one is given).
		/// </summary>
		public static object ToSerializableObject(byte[] data, object context, SerializationBinder binder)
		{
			if (data == null || data.Length == 0)
				return null;
			if (IsXmlText(data))
				return ToXmlDocument(data, context);
			using (MemoryStream stream = new MemoryStream(data))
			{
				BinaryFormatter formatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.All, context));
				if (binder != null)
					formatter.Binder = binder;
				return formatter.Deserialize(stream);
			}
		}

		private static bool IsXmlText(byte[] data)
		{
			int i = (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF) ? 3 : 0;
			while (i < data.Length && (data[i] == ' ' || data[i] == '\t' || data[i] == '\r' || data[i] == '\n'))
				i++;
			return i < data.Length && data[i] == '<';
		}
	}
}
