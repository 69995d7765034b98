/*
 * Abstract XmlSerializer base that supplies VersionInfoSerializer's nested reader and writer
 * types, which XmlSerializer then passes to a derived serializer's Deserialize and Serialize
 * overrides.
 */
namespace Jalnora.LibraryDeployer {
    using System.Xml.Serialization;
    
    
    internal abstract class VersionInfoSerializerBase : XmlSerializer {
        
        protected override XmlSerializationReader CreateReader() {
            return new VersionInfoSerializer.BaseReader();
        }
        
        protected override XmlSerializationWriter CreateWriter() {
            return new VersionInfoSerializer.BaseWriter();
        }
    }
}
