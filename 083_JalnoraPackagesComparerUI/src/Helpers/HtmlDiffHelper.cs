using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Jalnora.Packages.Comparer.UI.Helpers
{
	/// <summary>
	/// The differences between two HTML pages as one page: the words only the left page has are
	/// struck out, the words only the right page has are marked as inserted; markup is the right
	/// page's.
	/// </summary>
	internal static class HtmlDiffHelper
	{
		private static readonly Regex s_Tokens = new Regex(@"<[^>]*>|[^<\s]+|\s+", RegexOptions.Singleline);
		private const string DeletedFormat = "<del style='background-color:#FFC8C8'>{0}</del>";
		private const string InsertedFormat = "<ins style='background-color:#C8FFC8'>{0}</ins>";

		public static string DiffHtmls(string left, string right)
		{
			List<string> a = Tokens(left);
			List<string> b = Tokens(right);

			// Longest common subsequence of the tokens, from the end.
			int[,] common = new int[a.Count + 1, b.Count + 1];
			for (int i = a.Count - 1; i >= 0; i--)
				for (int j = b.Count - 1; j >= 0; j--)
					common[i, j] = a[i] == b[j] ? common[i + 1, j + 1] + 1 : System.Math.Max(common[i + 1, j], common[i, j + 1]);

			StringBuilder result = new StringBuilder();
			int x = 0, y = 0;
			while (x < a.Count || y < b.Count)
			{
				if (x < a.Count && y < b.Count && a[x] == b[y])
				{
					result.Append(a[x]);
					x++;
					y++;
				}
				else if (y < b.Count && (x == a.Count || common[x, y + 1] >= common[x + 1, y]))
				{
					result.Append(IsText(b[y]) ? string.Format(InsertedFormat, b[y]) : b[y]);
					y++;
				}
				else
				{
					if (IsText(a[x]))
						result.AppendFormat(DeletedFormat, a[x]);
					x++;
				}
			}
			return result.ToString();
		}

		private static List<string> Tokens(string html)
		{
			List<string> tokens = new List<string>();
			foreach (Match match in s_Tokens.Matches(html ?? string.Empty))
				tokens.Add(match.Value);
			return tokens;
		}

		/// <summary>
		/// A word (not markup, not white space).
		/// </summary>
		private static bool IsText(string token)
		{
			return !token.StartsWith("<") && token.Trim().Length > 0;
		}
	}
}
