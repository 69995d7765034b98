using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Datatypes.External;

namespace Jalnora.Architecture.Language.Helpers
{
	/// <summary>
	/// Reads the modifiers of external class, member and parameter definitions. Modifier names
	/// compare without regard to case.
	/// </summary>
	public static class TypeHelper
	{
		public static bool HasModifier(this IEnumerable<IModifierDefinition> modifiers, string name)
		{
			return Find(modifiers, name) != null;
		}

		/// <summary>
		/// Every value of every modifier of that name, in order; none when there is no such modifier.
		/// </summary>
		public static IEnumerable<string> GetModifierValues(this IEnumerable<IModifierDefinition> modifiers, string name)
		{
			if (modifiers == null)
				yield break;
			foreach (IModifierDefinition modifier in modifiers)
			{
				if (modifier != null && string.Equals(modifier.Name, name, StringComparison.OrdinalIgnoreCase) && modifier.Values != null)
				{
					foreach (string value in modifier.Values)
						yield return value;
				}
			}
		}

		/// <summary>
		/// The first value of the modifier, or null when it is missing or has no value.
		/// </summary>
		public static string GetModifierFirstValue(this IEnumerable<IModifierDefinition> modifiers, string name)
		{
			foreach (string value in GetModifierValues(modifiers, name))
				return value;
			return null;
		}

		private static IModifierDefinition Find(IEnumerable<IModifierDefinition> modifiers, string name)
		{
			if (modifiers == null)
				return null;
			foreach (IModifierDefinition modifier in modifiers)
			{
				if (modifier != null && string.Equals(modifier.Name, name, StringComparison.OrdinalIgnoreCase))
					return modifier;
			}
			return null;
		}
	}
}
