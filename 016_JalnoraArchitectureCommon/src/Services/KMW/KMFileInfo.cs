using System;

namespace Jalnora.Architecture.Common.Services.KMW
{
	/// <summary>
	/// An export file to import and the format version it was written with.
	/// </summary>
	[Serializable]
	public class KMFileInfo
	{
		public KMFileInfo(string fileName)
			: this(fileName, 0, 0, 0)
		{
		}

		public KMFileInfo(string fileName, int majorVersion, int minorVersion, int build)
		{
			FileName = fileName;
			MajorVersion = majorVersion;
			MinorVersion = minorVersion;
			Build = build;
		}

		public string FileName { get; private set; }

		public int MajorVersion { get; set; }

		public int MinorVersion { get; set; }

		public int Build { get; set; }

		/// <summary>
		/// True for files of a version below 3.3 (Cardal or earlier), which need conversion.
		/// </summary>
		public bool IsCardalOrPrevious()
		{
			return MajorVersion < 3 || (MajorVersion == 3 && MinorVersion < 3);
		}
	}
}
