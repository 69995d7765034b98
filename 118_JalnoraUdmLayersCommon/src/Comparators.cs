/*
 * Case-insensitive name tests: a prefix check on lowercased copies, and an equality check through
 * string.Compare with ignoreCase set.
 */
using System;

using Jalnora.Udm.Architecture.Common;

namespace Jalnora.Udm.Layers.Common
{
	public class Comparators
	{
		public static bool BeginsWith(string Name, string Prefix)
		{
			return Name.ToLower().StartsWith(Prefix.ToLower());
		}

		public static bool CompareNoCase(string Name1, string Name2)
		{
			return string.Compare(Name1, Name2, true) == 0;
		}
	}
}
