/*
 * Serializes and deserializes BPDeployConfig through one shared XmlSerializer for that type. The
 * outer Serialize and Deserialize overrides cast the writer or reader they receive to the nested
 * BaseWriter or BaseReader. Those classes pass their underlying XmlWriter or XmlReader to the
 * shared serializer, so the base class must hand over instances of exactly these nested types, or
 * the casts throw InvalidCastException.
 */
namespace Jalnora.Aldanix.BPDeployer.BL {
    using System.Xml.Serialization;

    /// <summary>
    /// Serializes the deployer's settings (BPDeployConfig) to and from XML. Its reader and writer
    /// hand the root element to the framework's XmlSerializer for the type.
    /// </summary>
    internal sealed class BPDeployConfigSerializer : BPDeployConfigSerializerBase {

        /// <summary>
        /// Built once and shared by CanDeserialize and both nested classes, so no instance keeps
        /// its own serializer.
        /// </summary>
        private static readonly XmlSerializer s_Serializer = new XmlSerializer(typeof(BPDeployConfig));

        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            return s_Serializer.CanDeserialize(xmlReader);
        }

        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((BaseWriter)writer).WriteBPDeployConfig(objectToSerialize);
        }

        protected override object Deserialize(XmlSerializationReader reader) {
            return ((BaseReader)reader).ReadBPDeployConfig();
        }

        internal class BaseWriter : XmlSerializationWriter {

            internal void WriteBPDeployConfig(object o) {
                s_Serializer.Serialize(this.Writer, o);
            }

            /// <summary>
            /// No callbacks are registered because the whole element is handed to the shared
            /// serializer.
            /// </summary>
            protected override void InitCallbacks() {
            }
        }

        internal class BaseReader : XmlSerializationReader {

            internal object ReadBPDeployConfig() {
                return s_Serializer.Deserialize(this.Reader);
            }

            /// <summary>
            /// Nothing is registered here; reading is left entirely to the shared serializer.
            /// </summary>
            protected override void InitCallbacks() {
            }

            protected override void InitIDs() {
            }
        }
    }
}
