/*
 * Declares a callback that receives one deserialized StructureTypeReference and returns nothing.
 */
using CaldaTro.Common.Types;

namespace CaldaTro.Common.ToWikiPackage
{
	public delegate void StructureTypeReferenceDeserializedHandler(StructureTypeReference structureTypeReference);
}
