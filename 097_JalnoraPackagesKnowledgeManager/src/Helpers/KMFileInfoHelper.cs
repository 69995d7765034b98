/*
 * Returns true for a non-null file info below version 3.3, such as 2.9 or 3.2. A null file info
 * gives false.
 */
using Jalnora.Architecture.Common.Services.KMW;

namespace Jalnora.Packages.KnowledgeManager.Helpers
{
	internal static class KMFileInfoHelper
	{
		public static bool IsCardalOrPrevious(KMFileInfo fileInfo)
		{
			return fileInfo != null && (fileInfo.MajorVersion < 3 || (fileInfo.MinorVersion < 3 && fileInfo.MajorVersion == 3));
		}
	}
}
