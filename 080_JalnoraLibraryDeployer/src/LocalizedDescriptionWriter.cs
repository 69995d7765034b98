/*
 * Lets callers write one LocalizedDescription as a document, with a nil root element for null.
 */
namespace Jalnora.LibraryDeployer {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    internal class LocalizedDescriptionWriter : LocalizedDescriptionSerializer.BaseWriter {
        
        internal void Write(LocalizedDescription value) {
            Write3_LocalizedDescription(value);
        }
    }
}
