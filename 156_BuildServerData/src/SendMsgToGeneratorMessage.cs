/*
 * Client message that carries free text under the MSGTOSRV key. The text travels only in the
 * serialized bytes.
 */
using System;

namespace BuildServer.Data
{
	/// <summary>Message that will result on a <see cref="OutputMessage"/> in the current building stage</summary>
	[Serializable]
	public class SendMsgToGeneratorMessage : BuildClientMessage
	{
		public const string KEY = "MSGTOSRV";

		public String Message { get; set; }

		protected override string GetItemKey()
		{
			return KEY;
		}
	}
}
