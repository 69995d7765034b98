#pragma warning disable 1591

namespace CaldaTro.Common.CustomTypes {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using CaldaTro.Common;
    
    
    /// <summary>
    ///This class has been generated since it is required by the XmlSerializer constructor which takes an XmlTypeMapping.  The XmlTypeMapping constructor actually does the work of generating the serializers.  Unfortunately, these serializers do not live in our location, and hence we have to adjust the mappings for our use.
    ///</summary>
    internal class AttCustomTypeWriter : AttCustomTypeSerializer.BaseWriter {
        /// <summary>
        /// Writes a full document with one top-level AttCustomType element; null is written as a
        /// nil element.
        /// </summary>
        internal void Write(AttCustomType value) {
            this.Write3_AttCustomType(value);
        }
    }
}
