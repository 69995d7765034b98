using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Jalnora.Aldanix.Utils
{
	/// <summary>
	/// Gathers the entries of a Java classpath; its text is the entries joined by ';'.
	/// </summary>
	public class ClasspathHelper
	{
		private readonly List<string> m_Paths = new List<string>();

		public void AddPath(string path)
		{
			if (!m_Paths.Contains(path))
				m_Paths.Add(path);
		}

		/// <summary>
		/// Adds the files of directory that match pattern, except those that match excludePattern.
		/// </summary>
		public void AddLibDirectory(string directory, string pattern, string excludePattern)
		{
			if (!Directory.Exists(directory))
				return;

			HashSet<string> excluded = new HashSet<string>(Directory.GetFiles(directory, excludePattern));
			foreach (string file in Directory.GetFiles(directory, pattern).Where(f => !excluded.Contains(f)).OrderBy(f => f))
				AddPath(file);
		}

		public override string ToString()
		{
			return string.Join(";", m_Paths);
		}
	}
}
