/*
 * Exposes the top-level StructureTypeReference write through an internal typed Write method.
 */
using System.Xml.Serialization;

namespace CaldaTro.Common.Types {
    internal class StructureTypeReferenceWriter : StructureTypeReferenceSerializer.BaseWriter {

		internal void Write(StructureTypeReference value) {
			Write3_StructureTypeReference(value);
		} //method
    }

}
