using System.Xml;
using System.Xml.Serialization;

namespace Jalnora.LibraryDeployer
{
	/// <summary>
	/// Reads and writes ReorgsDescriptor.xml: the serializer base hands it its own reader and writer, and the
	/// descriptor classes are read and written by the framework's XmlSerializer over the same XML.
	/// </summary>
	internal sealed class ReorgsDescriptorSerializer : ReorgsDescriptorSerializerBase
	{
		private static readonly XmlSerializer s_Serializer = new XmlSerializer(typeof(ReorgsDescriptor));

		public override bool CanDeserialize(XmlReader xmlReader)
		{
			return s_Serializer.CanDeserialize(xmlReader);
		}

		protected override object Deserialize(XmlSerializationReader reader)
		{
			return s_Serializer.Deserialize(((BaseReader)reader).XmlReader);
		}

		protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer)
		{
			s_Serializer.Serialize(((BaseWriter)writer).XmlWriter, objectToSerialize);
		}

		internal class BaseReader : XmlSerializationReader
		{
			internal XmlReader XmlReader
			{
				get { return Reader; }
			}

			protected override void InitCallbacks()
			{
			}

			protected override void InitIDs()
			{
			}
		}

		internal class BaseWriter : XmlSerializationWriter
		{
			internal XmlWriter XmlWriter
			{
				get { return Writer; }
			}

			protected override void InitCallbacks()
			{
			}
		}
	}
}
