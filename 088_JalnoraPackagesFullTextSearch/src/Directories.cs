/*
 * Builds two fixed paths under the common application data folder, the second nested inside the
 * first.
 */
using Jalnora.Common.Helpers.IO;

namespace Jalnora.Packages.FullTextSearch
{
	public class Directories
	{
		public static string BrowseDirectory
		{
			get { return PathHelper.CommonAppDataPath + @"\FindTmp\"; }
		}

		public static string ResourcesDirectory
		{
			get { return PathHelper.CommonAppDataPath + @"\FindTmp\Resources\"; }
		}
	}
}
