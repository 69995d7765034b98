/*
 * Typed entry point that writes one VersionInfo as a complete XML document.
 */
using System.Xml.Serialization;

namespace Jalnora.LibraryDeployer {
    internal class VersionInfoWriter : VersionInfoSerializer.BaseWriter {
        
        internal void Write(VersionInfo value) {
            this.Write3_VersionInfo(value);
        }
    }
}
