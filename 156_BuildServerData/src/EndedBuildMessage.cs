/*
 * Server message routed under the ENDEDBLD key. Its outcome flag and its integer Task, State and
 * ExitCode values travel only in the serialized bytes, since the item's value stays empty.
 */
using System;

namespace BuildServer.Data
{
	/// <summary>
	/// This message will be sent when the building task has finished (either because
	/// it successfully or because a user/exception cancellation or it failed)
	/// </summary>
	[Serializable]
	public class EndedBuildMessage : BuildServerMessage
	{
		public const string KEY = "ENDEDBLD";

		protected override string GetItemKey()
		{
			return KEY;
		}

		/// <summary>If the build has finished successfully</summary>
		public bool Success { get; set; }
        public int Task { get; set; }
        public int State { get; set; }
        public int ExitCode { get; set; }
	}
}
