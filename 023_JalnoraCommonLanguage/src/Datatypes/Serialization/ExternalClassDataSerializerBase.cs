/*
 * An abstract XmlSerializer whose reading and writing go through the nested BaseReader and
 * BaseWriter that ExternalClassDataReader and ExternalClassDataWriter extend.
 */
namespace Jalnora.Common.Language.Datatypes.Serialization
{
	using System.Xml.Serialization;

	/// <summary>
	/// The default reader and writer of ExternalClassDataSerializer.
	/// </summary>
	internal abstract class ExternalClassDataSerializerBase : XmlSerializer
	{
		/// <summary>
		/// A plain BaseReader, so reads through this path raise no ExternalClassDataDeserialized
		/// event.
		/// </summary>
		protected override XmlSerializationReader CreateReader() { return new ExternalClassDataSerializer.BaseReader(); }
		protected override XmlSerializationWriter CreateWriter() { return new ExternalClassDataSerializer.BaseWriter(); }
	}
}
