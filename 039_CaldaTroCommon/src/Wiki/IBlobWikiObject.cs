/*
 * Exposes an object's wiki blob part and its documentation part as get-only properties.
 */
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.Wiki
{
	public interface IBlobWikiObject
	{
		WikiBlobPart BlobPart { get; }
		DocumentationPart Part { get; }
	}
}
