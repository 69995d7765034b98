/*
 * Server message that carries one file, as a name and its raw bytes, under the NVGRSPMSG key. Both
 * travel only in the serialized data, since the queue item's value stays empty.
 */
using System;

namespace BuildServer.Data
{
	/// <summary>
	/// <para>
	/// This message type is used by Dotfuscator to send a file content for
	/// writting it on the client and is only valid when there is an active knowledgebase
	/// generation.
	/// </para>
	/// <para>
	/// The <see cref="BuildServer.Data.InputFilesMessage"/> is the one used for requesting
	/// new files
	/// </para>
	/// </summary>
	[Serializable]
	public class NavigationResponseMessage : BuildServerMessage
	{
		#region Constants...

		public const string KEY = "NVGRSPMSG";

		#endregion
		#region Public Properties...

		public Byte[] FileContent { get; set; }

		public String FileName { get; set; }

		protected override string GetItemKey()
		{
			return KEY;
		}

		#endregion
	}
}
