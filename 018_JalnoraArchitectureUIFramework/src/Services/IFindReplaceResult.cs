/*
 * Reports a find or replace outcome as flags for replacement, dialog closing, start offset,
 * document end, plus a count.
 */
using Jalnora.Architecture.UI.Framework.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IFindReplaceResult
	{
		bool ReplaceOccurred { get; }
		bool CloseDialog { get; }
		bool PastSearchStartOffset { get; }
		bool PastDocumentEnd { get; }
		int Count { get; }
	}
}
