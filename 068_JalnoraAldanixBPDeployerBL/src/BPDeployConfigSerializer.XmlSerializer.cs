/*
 * Connects the BPDeployConfig XML serializer to its custom reader and writer. XmlSerializer calls
 * CreateReader when deserializing and CreateWriter when serializing, and they return
 * BPDeployConfigSerializer's nested BaseReader and BaseWriter.
 */
namespace Jalnora.Aldanix.BPDeployer.BL {
    using System.Xml.Serialization;
    
    
    internal abstract class BPDeployConfigSerializerBase : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new BPDeployConfigSerializer.BaseReader();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new BPDeployConfigSerializer.BaseWriter();
        }
        
        protected BPDeployConfigSerializerBase() {
        }
    }
}
