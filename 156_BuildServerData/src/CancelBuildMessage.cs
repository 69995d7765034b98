/*
 * Client request with no payload beyond the inherited Id, routed under the CANCELBUILD key.
 */
using System;

namespace BuildServer.Data
{
	/// <summary>This message will request a cancellation of the building task</summary>
	[Serializable]
	public class CancelBuildMessage : BuildClientMessage
	{
		public const string KEY = "CANCELBUILD";

		protected override string GetItemKey()
		{
			return KEY;
		}
	}
}
