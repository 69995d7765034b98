// Stand-in for Polar.Zip's ZipFileFilter (the library is not served by any registry): a file-name
// wildcard pattern ('*' and '?') that an entry's name, without its folder, must match.
using System.Text.RegularExpressions;

namespace Polar.Zip
{
	public class ZipFileFilter
	{
		private readonly Regex m_Regex;

		public ZipFileFilter(string pattern)
		{
			string expression = Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".");
			// "*.*" takes names without an extension too, as a file system's wildcard does.
			if (pattern == "*.*")
				expression = ".*";
			m_Regex = new Regex("^" + expression + "$", RegexOptions.IgnoreCase);
		}

		public bool Matches(string entryName)
		{
			int slash = entryName.LastIndexOf('/');
			return m_Regex.IsMatch(slash >= 0 ? entryName.Substring(slash + 1) : entryName);
		}
	}
}
