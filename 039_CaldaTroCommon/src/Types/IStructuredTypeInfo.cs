/*
 * Exposes a structured type's key as a get-only StructureTypeReference.
 */
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Types
{
	public interface IStructuredTypeInfo
	{
		StructureTypeReference Key
		{
			get;
		}

		
	}
}
