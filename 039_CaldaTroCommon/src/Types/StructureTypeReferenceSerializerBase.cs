using System.Xml.Serialization;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// Routes XmlSerializer reading and writing of a StructureTypeReference through the serializer's
	/// own reader and writer, so loading and saving keep one XML format.
	/// </summary>
	internal abstract class StructureTypeReferenceSerializerBase : XmlSerializer
	{
		protected override XmlSerializationReader CreateReader()
		{
			return new StructureTypeReferenceSerializer.BaseReader();
		}

		protected override XmlSerializationWriter CreateWriter()
		{
			return new StructureTypeReferenceSerializer.BaseWriter();
		}
	}
}
