/*
 * Gives callers a Write method that emits a CreateDbInfo document, with a nil root element for
 * null.
 */
namespace Jalnora.LibraryDeployer {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    internal class CreateDbInfoWriter : CreateDbInfoSerializer.BaseWriter {
        
        internal void Write(CreateDbInfo value) {
            Write5_CreateDbInfo(value);
        }
    }
}
