/*
 * Shared base for tasks that work on a file and a knowledge base version, resolving the file path
 * as it is assigned and looking up versions by name.
 */
namespace Elderen.MsBuild.Tasks
{
	using Microsoft.Build.Utilities;
	using Microsoft.Build.Framework;

	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Common.Diagnostics;

	using Jalnora.MsBuild.Common;

	public abstract class ChangeDefenderTask: JalnoraTask
	{
		string m_File;

		[Required]
		public string File 
		{
			get { return this.m_File; }
			set { this.m_File = ResolveFilePath(value); }
		}
		public string FreezeName { get; set; }
		public string FreezeDescription { get; set; }
		public string ToVersionName { get; set; }

		protected KBVersion GetVersion(string versionName)
		{
			return GetVersion(this.KB, versionName);
		}

		internal static KBVersion GetVersion(KnowledgeBase kb, string versionName)
		{
			// A null or empty name selects the active version; a name that matches no version
			// throws with that name in the message.
			KBVersion version = string.IsNullOrEmpty(versionName) ? KBVersion.GetActive(kb) : KBVersion.Get(kb, versionName);
			if (version == null)
				throw new GxException(Resources.Messages.FormatVersion_X_DoesNotExist(versionName));

			return version;
		}
	}
}
