/*
 * Base for messages sent by the server; adds a ServerId next to the Id of the client message being
 * answered, and keeps the default key.
 */
using System;

namespace BuildServer.Data
{
	/// <summary>All the messages sent from a BuildServer to a BuildClient</summary>
	[Serializable]
	public class BuildServerMessage : BuildMessage
	{
		#region Public Properties...

		/// <summary>This is the id of the received client message that this message will be responding</summary>
		public string Id { get; set; }

		public string ServerId { get; set; }
		#endregion
	}
}
