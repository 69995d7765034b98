/*
 * Supplies default reading and writing objects for the LocalizedDescription serializer, creating a
 * new nested BaseReader or BaseWriter on each call.
 */
namespace Jalnora.LibraryDeployer {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    internal abstract class LocalizedDescriptionSerializerBase : XmlSerializer {
        
        protected override XmlSerializationReader CreateReader() {
            return new LocalizedDescriptionSerializer.BaseReader();
        }
        
        protected override XmlSerializationWriter CreateWriter() {
            return new LocalizedDescriptionSerializer.BaseWriter();
        }
    }
}
