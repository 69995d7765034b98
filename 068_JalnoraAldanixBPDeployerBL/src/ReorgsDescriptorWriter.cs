/*
 * Serializes a ReorgsDescriptor by passing it to the inherited Write9_ReorgsDescriptor method.
 */
using System.Xml.Serialization;

namespace Jalnora.Aldanix.BPDeployer.BL {
    internal class ReorgsDescriptorWriter : ReorgsDescriptorSerializer.BaseWriter {
        internal void Write(ReorgsDescriptor value) {
            Write9_ReorgsDescriptor(value);
        }
    }
}
