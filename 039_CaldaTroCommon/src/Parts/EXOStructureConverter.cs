/*
 * Serializes an external object structure part to UTF-8 XML under ExternalObjectStruct, with one
 * Property, Method or Event element per item, written in that group order. Methods and events
 * carry Parameter children. Each item writes its own property bag with
 * SerializeToXml<StringStorage>, and the reader feeds a Properties child back through
 * DeserializeFromXml. FromByteArray rebuilds each of the three lists as new items owned by the
 * part, and parameters as new items owned by their method or event. Null or empty data leaves the
 * part unchanged.
 */
using System.Xml;
using Jalnora.Common.Helpers.Xml;
using CaldaTro.Common.Parts.ExternalObject;
using Jalnora.Common.Properties;
using System.Text;

namespace CaldaTro.Common.Parts
{
	public class EXOStructureConverter
	{
		public static void ToByteArray(EXOStructurePart part, out byte[] data)
		{
			using (System.IO.StringWriter sw = new System.IO.StringWriter())
			{
				// No WriteStartDocument is called, so the bytes hold no XML declaration, only the
				// ExternalObjectStruct element.
				using (XmlTextWriter xtw = new XmlTextWriter(sw))
				{
					XmlWriterHelper writer = new XmlWriterHelper(xtw);
					SerializePart(writer, part);
				}
				data = Encoding.UTF8.GetBytes(sw.ToString());
			}
		}

		public static void FromByteArray(EXOStructurePart part, byte[] data)
		{
			if (data != null && data.Length > 0)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(Encoding.UTF8.GetString(data));
				DeserializePart(doc.SelectSingleNode("/ExternalObjectStruct"), part);
			}
		}

		private static void SerializePart(XmlWriterHelper writer, EXOStructurePart part)
		{
			writer.BeginNode("ExternalObjectStruct");
			foreach (ExternalObjectProperty property in part.ExternalProperties)
			{
				SerializeProperty(writer, property);
			}
			foreach (ExternalObjectMethod method in part.ExternalMethods)
			{
				SerializeMethod(writer, method);
			}
			foreach (ExternalObjectEvent @event in part.ExternalEvents)
			{
				SerializeEvent(writer, @event);
			}
			writer.EndNode();
		}

		/// <summary>
		/// Each list is cleared just before it is refilled. If an item throws, the lists handled
		/// before it have already been replaced and the later ones are untouched.
		/// </summary>
		private static void DeserializePart(XmlNode node, EXOStructurePart part)
		{
			part.ExternalProperties.Clear();
			// SelectNodes with a bare name matches only direct children, so Parameter elements
			// nested in methods are not picked up here.
			foreach (XmlNode propertyNode in node.SelectNodes("Property"))
			{
				ExternalObjectProperty property = DeserializeProperty(propertyNode, part);
				part.ExternalProperties.Add(property);
			}
			part.ExternalMethods.Clear();
			foreach (XmlNode methodNode in node.SelectNodes("Method"))
			{
				ExternalObjectMethod method = DeserializeMethod(methodNode, part);
				part.ExternalMethods.Add(method);
			}
			part.ExternalEvents.Clear();
			foreach (XmlNode eventNode in node.SelectNodes("Event"))
			{
				ExternalObjectEvent @event = DeserializeEvent(eventNode, part);
				part.ExternalEvents.Add(@event);
			}
		}

		/// <summary>
		/// The item's own serializer writes straight to the underlying XmlWriter, inside the
		/// element opened by the caller.
		/// </summary>
		private static void SerializeItem(XmlWriterHelper writer, IExternalObjectItem item)
		{
			item.SerializeToXml<StringStorage>(writer.Writer);
		}

		/// <summary>
		/// Only a direct child named Properties is read, and its whole outer XML is passed on. An
		/// item without one keeps the values its constructor gave it.
		/// </summary>
		private static void DeserializeItem(XmlNode node, IExternalObjectItem item)
		{
			XmlNode prpNode = node.SelectSingleNode("Properties");
			if (prpNode != null)
			{
				item.DeserializeFromXml<StringStorage>(prpNode.OuterXml);
			}
		}

		private static void SerializeProperty(XmlWriterHelper writer, IExternalObjectItem property)
		{
			writer.BeginNode("Property");
			SerializeItem(writer, property);
			writer.EndNode();
		}

		private static ExternalObjectProperty DeserializeProperty(XmlNode node, EXOStructurePart part)
		{
			ExternalObjectProperty property = new ExternalObjectProperty(part);
			DeserializeItem(node, property);
			return property;
		}

		private static void SerializeMethod(XmlWriterHelper writer, ExternalObjectMethod method)
		{
			writer.BeginNode("Method");
			SerializeItem(writer, method);
			foreach (ExternalObjectParameter param in method.Parameters)
			{
				SerializeParameter(writer, param);
			}
			writer.EndNode();
		}

		private static void SerializeEvent(XmlWriterHelper writer, ExternalObjectEvent @event)
		{
			writer.BeginNode("Event");
			SerializeItem(writer, @event);
			foreach (ExternalObjectParameter param in @event.Parameters)
			{
				SerializeParameter(writer, param);
			}
			writer.EndNode();
		}

		/// <summary>
		/// The item is created with the part as owner before its properties are read. Each
		/// Parameter child is then attached in document order through AddParameter.
		/// </summary>
		private static ExternalObjectMethod DeserializeMethod(XmlNode node, EXOStructurePart part)
		{
			ExternalObjectMethod property = new ExternalObjectMethod(part);
			DeserializeItem(node, property);

			foreach(XmlNode paramNode in node.SelectNodes("Parameter"))
			{
				ExternalObjectParameter parameter = DeserializeParameter(paramNode, property);
				property.AddParameter(parameter);
			}

			return property;
		}

		private static ExternalObjectEvent DeserializeEvent(XmlNode node, EXOStructurePart part)
		{
			ExternalObjectEvent property = new ExternalObjectEvent(part);
			DeserializeItem(node, property);

			foreach (XmlNode paramNode in node.SelectNodes("Parameter"))
			{
				// An ExternalObjectEvent is passed where DeserializeParameter expects an
				// ExternalObjectMethod, so events are treated as methods when owning parameters.
				ExternalObjectParameter parameter = DeserializeParameter(paramNode, property);
				property.AddParameter(parameter);
			}

			return property;
		}

		private static void SerializeParameter(XmlWriterHelper writer, IExternalObjectItem parameter)
		{
			writer.BeginNode("Parameter");
			SerializeItem(writer, parameter);
			writer.EndNode();
		}

		private static ExternalObjectParameter DeserializeParameter(XmlNode node, ExternalObjectMethod method)
		{
			ExternalObjectParameter param = new ExternalObjectParameter(method);
			DeserializeItem(node, param);
			return param;
		}
	}
}
