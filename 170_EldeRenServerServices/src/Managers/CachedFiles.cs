using System;
using System.IO;

namespace EldeRen.Server.Services.Managers
{
	/// <summary>
	/// A package file kept in a knowledge base's cache folder; disposing it deletes the file.
	/// </summary>
	internal abstract class CachedFile : IDisposable
	{
		protected CachedFile(string kbName, string path)
		{
			KBName = kbName;
			FileInfo = new FileInfo(path);
			Created = DateTime.Now;
			LastUsed = DateTime.UtcNow;
		}

		public string KBName { get; private set; }
		public FileInfo FileInfo { get; private set; }
		public DateTime Created { get; private set; }
		public DateTime LastUsed { get; set; }

		public void Dispose()
		{
			if (FileInfo != null && FileInfo.Exists)
				FileInfo.Delete();
		}
	}

	/// <summary>
	/// A checkout package of the given versions (CheckoutFileManager).
	/// </summary>
	internal class CachedCheckoutFile : CachedFile
	{
		public CachedCheckoutFile(string kbName, string versionIds, string path)
			: base(kbName, path)
		{
			VersionIds = versionIds;
		}

		public string VersionIds { get; private set; }
	}

	/// <summary>
	/// An update package of one model holding the changes since a date (UpdateFileManager); Timestamp is when it
	/// was made.
	/// </summary>
	internal class CachedUpdateFile : CachedFile
	{
		public CachedUpdateFile(string kbName, int modelId, DateTime since, bool kbProperties, bool environmentProperties, bool versionProperties, string path)
			: base(kbName, path)
		{
			ModelId = modelId;
			Since = since;
			Timestamp = Created;
			KBProperties = kbProperties;
			EnvironmentProperties = environmentProperties;
			VersionProperties = versionProperties;
		}

		public int ModelId { get; private set; }
		public DateTime Since { get; private set; }
		public DateTime Timestamp { get; private set; }
		public bool KBProperties { get; private set; }
		public bool EnvironmentProperties { get; private set; }
		public bool VersionProperties { get; private set; }
	}
}
