using System;
using System.IO;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	/// <summary>
	/// The network form of a local folder, so an export tells other machines where its KB lies: a UNC path
	/// stays as it is, a local one is given through this machine's administrative share of its drive
	/// (C:\KBs\Sales becomes \\MACHINE\C$\KBs\Sales).
	/// </summary>
	internal static class ShareCollection
	{
		public static string PathToUnc(string path)
		{
			if (string.IsNullOrEmpty(path) || path.StartsWith(@"\\", StringComparison.Ordinal))
				return path;

			string fullPath = Path.GetFullPath(path);
			string root = Path.GetPathRoot(fullPath);
			if (string.IsNullOrEmpty(root) || root.Length < 2 || root[1] != ':')
				return fullPath;

			return string.Format(@"\\{0}\{1}$\{2}", Environment.MachineName, root[0], fullPath.Substring(root.Length));
		}
	}
}
