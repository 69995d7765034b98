using System;

namespace BuildServer.Data
{
	/// <summary>All the messages sent from a BuildClient</summary>
	[Serializable]
	public class BuildClientMessage : BuildMessage
	{
		#region Public Properties...

		/// <summary>
		/// This is the Id of the message that will be received or returned
		/// when replying
		/// </summary>
		public string Id { get; set; }

		#endregion
	}
}
