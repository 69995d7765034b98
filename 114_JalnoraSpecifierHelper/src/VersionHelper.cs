using System;

namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// Compares dotted version texts ("7.1", "8.0.2") part by part as numbers; a missing part
	/// counts as 0 and a part that is no number compares as text.
	/// </summary>
	public static class VersionHelper
	{
		public static int Compare(string version1, string version2)
		{
			string[] parts1 = (version1 ?? string.Empty).Split('.');
			string[] parts2 = (version2 ?? string.Empty).Split('.');
			for (int i = 0; i < Math.Max(parts1.Length, parts2.Length); i++)
			{
				string part1 = i < parts1.Length ? parts1[i].Trim() : "0";
				string part2 = i < parts2.Length ? parts2[i].Trim() : "0";
				int number1, number2;
				int result = int.TryParse(part1, out number1) && int.TryParse(part2, out number2)
					? number1.CompareTo(number2)
					: string.Compare(part1, part2, StringComparison.OrdinalIgnoreCase);
				if (result != 0)
					return result;
			}
			return 0;
		}
	}
}
