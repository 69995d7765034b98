/*
 * An XmlSerializer base whose reading and writing go through the BaseReader and BaseWriter nested
 * in CreateDbInfoSerializer, a new one each time it asks.
 */
namespace Jalnora.LibraryDeployer {
    using System.Xml.Serialization;
    
    
    internal abstract class CreateDbInfoSerializerBase : XmlSerializer {
        
        protected override XmlSerializationReader CreateReader() {
            return new CreateDbInfoSerializer.BaseReader();
        }
        
        protected override XmlSerializationWriter CreateWriter() {
            return new CreateDbInfoSerializer.BaseWriter();
        }
    }
}
