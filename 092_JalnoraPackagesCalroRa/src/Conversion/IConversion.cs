/*
 * Declares a conversion step with an Id and Message that runs against a KnowledgeBase, returns
 * success as a bool, and exposes an IsNeededFrom90 flag.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Packages;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Objects;

namespace Jalnora.Packages.CalroRa.Conversion
{
	interface IConversion
	{
		string Id { get; }
		string Message { get; }
		bool Execute(KnowledgeBase kb);
		bool IsNeededFrom90 { get; }
	}
}
