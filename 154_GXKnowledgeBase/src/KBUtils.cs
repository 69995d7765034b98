using System;
using System.Text;
using System.Xml;

namespace GXKnowledgeBase
{
	/// <summary>
	/// Helpers of the KB reader: the user name that MODEL.INI's execution sections carry, the KB's product version
	/// check, the system character set check and the loading of a distribution file.
	/// </summary>
	internal static class KBUtils
	{
		/// <summary>
		/// The name of the version whose condition syntax is &amp;Att.IsEmpty() (the open KB's version).
		/// </summary>
		internal const string VersionYiName = "Yi";

		public static string GetUserName()
		{
			return Environment.UserName;
		}

		/// <summary>
		/// True when the open KB's product version is the one named VersionYiName.
		/// </summary>
		public static bool IsVersionYi()
		{
			KnowledgeBase kb = KnowledgeBase.KB;
			return kb != null && kb.Version != null && string.Equals(kb.Version.Name, VersionYiName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// True when the system's ANSI code page is a double-byte Asian one (Japanese, Simplified Chinese, Korean,
		/// Traditional Chinese).
		/// </summary>
		public static bool IsAsianCharacterSet()
		{
			switch (Encoding.Default.CodePage)
			{
				case 932:
				case 936:
				case 949:
				case 950:
					return true;
				default:
					return false;
			}
		}

		public static XmlDocument LoadDistributionFile(string fileName)
		{
			XmlDocument document = new XmlDocument();
			document.Load(fileName);
			return document;
		}
	}
}
