/*
 * Exposes editable source text with its references and owner key, plus conversion to GxSourcePart.
 */
using System.Collections.Generic;
using CaldaTro.WebIdeProxy.Helpers;

namespace CaldaTro.WebIdeProxy.Parts
{
	interface IGxSourcePart
	{
		string Source { get; set; }
		List<SourceReference> References { get; }
		GxEntityKey OwnerKey { get; }
		GxSourcePart AsSourcePart();
	}
}
