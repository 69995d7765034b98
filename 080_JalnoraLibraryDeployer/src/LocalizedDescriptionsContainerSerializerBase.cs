/*
 * Supplies the XmlSerializer with its default reader and writer, creating a new
 * LocalizedDescriptionsContainerSerializer.BaseReader or BaseWriter on every call.
 */
namespace Jalnora.LibraryDeployer {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    internal abstract class LocalizedDescriptionsContainerSerializerBase : XmlSerializer {
        
        protected override XmlSerializationReader CreateReader() {
            return new LocalizedDescriptionsContainerSerializer.BaseReader();
        }
        
        protected override XmlSerializationWriter CreateWriter() {
            return new LocalizedDescriptionsContainerSerializer.BaseWriter();
        }
    }
}
