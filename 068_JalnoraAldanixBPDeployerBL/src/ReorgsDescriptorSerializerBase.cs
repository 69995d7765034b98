/*
 * Supplies the reader and writer an XmlSerializer subclass uses, taking both from nested types of
 * ReorgsDescriptorSerializer.
 */
using System.Xml.Serialization;

namespace Jalnora.Aldanix.BPDeployer.BL {
	internal abstract class ReorgsDescriptorSerializerBase : XmlSerializer {
		
		protected override XmlSerializationReader CreateReader() {
			return new ReorgsDescriptorSerializer.BaseReader();
		}
		protected override XmlSerializationWriter CreateWriter() {
			return new ReorgsDescriptorSerializer.BaseWriter();
		}
	}
}
