using System;

namespace Jalnora.Common.Helpers.Language
{
	/// <summary>
	/// English plurals of object names ("Customer" → "Customers", "Category" → "Categories"),
	/// for titles such as "Work With Customers". Only the last word of a name changes, and its
	/// case is kept.
	/// </summary>
	public static class Pluralizer
	{
		/// <summary>
		/// A name already reads as a plural when its last word ends in "s" but not in "ss", "us" or "is"
		/// ("Customers", "Categories"; not "Address", "Status", "Analysis").
		/// </summary>
		public static bool IsNounPlural(string noun)
		{
			if (string.IsNullOrEmpty(noun))
			{
				return false;
			}
			string lower = noun.ToLowerInvariant();
			return lower.EndsWith("s") && !lower.EndsWith("ss") && !lower.EndsWith("us") && !lower.EndsWith("is");
		}

		/// <summary>
		/// "y" after a consonant becomes "ies", "s", "x", "z", "ch" and "sh" take "es", others take "s".
		/// </summary>
		public static string ToPlural(string noun)
		{
			if (string.IsNullOrEmpty(noun))
			{
				return noun;
			}
			string lower = noun.ToLowerInvariant();
			bool upper = char.IsUpper(noun[noun.Length - 1]);
			if (lower.Length > 1 && lower.EndsWith("y") && "aeiou".IndexOf(lower[lower.Length - 2]) < 0)
			{
				return noun.Substring(0, noun.Length - 1) + (upper ? "IES" : "ies");
			}
			if (lower.EndsWith("s") || lower.EndsWith("x") || lower.EndsWith("z") || lower.EndsWith("ch") || lower.EndsWith("sh"))
			{
				return noun + (upper ? "ES" : "es");
			}
			return noun + (upper ? "S" : "s");
		}
	}
}
