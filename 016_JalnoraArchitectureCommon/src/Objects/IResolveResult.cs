/*
 * Describes a resolution outcome for T: match and ambiguity flags, the single match, all matches,
 * and an error message.
 */
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Objects
{
	public interface IResolveResult<T>
	{
		bool IsMatch { get; }
		bool IsAmbiguous { get; }
		T Match { get; }
		IList<T> Matches { get; }
		string ErrorMessage { get; }
	}
}
