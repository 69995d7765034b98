/*
 * Supplies the XmlSerializer base class whose reader and writer come from nested types of
 * PlatformDescriptorSerializer, which SerializeToXml and DeserializeFromXml use.
 */
namespace Jalnora.Aldanix.Common.Services {
    using System.Xml.Serialization;
    using Xml = System.Xml;
    internal abstract class PlatformDescriptorSerializerBase : System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        /// XmlSerializer calls this to get a new reader for each deserialization.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new PlatformDescriptorSerializer.BaseReader();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new PlatformDescriptorSerializer.BaseWriter();
        }
    }
}
