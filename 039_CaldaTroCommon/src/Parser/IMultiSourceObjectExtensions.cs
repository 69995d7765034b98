using System;
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Parser
{
	/// <summary>
	/// Reaching a panel of a multi-source object by its identifier.
	/// </summary>
	public static class IMultiSourceObjectExtensions
	{
		/// <summary>
		/// The signatures of the panel whose identifier is the one given (its parts compared in any
		/// case, e.g. level name and "detail"); none when no panel has it.
		/// </summary>
		public static IEnumerable<Signature> GetSignatures(this IMultiSourceObject multiSource, params string[] identifier)
		{
			foreach (object panel in multiSource.GetPanels())
			{
				string[] panelIdentifier = multiSource.GetIdentifier(panel);
				if (panelIdentifier != null && panelIdentifier.SequenceEqual(identifier, StringComparer.OrdinalIgnoreCase))
					return multiSource.GetSignatures(panel);
			}
			return Enumerable.Empty<Signature>();
		}
	}
}
