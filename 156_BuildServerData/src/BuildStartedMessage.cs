/*
 * Acknowledgement message routed under the BUILDSTARTEDACK key.
 */
using System;

namespace BuildServer.Data
{
	/// <summary>
	/// This message will be sent when the build server has received the request
	/// for starting the build and it is ready to attach to its output.<br/>
	/// This message value and the <see cref="BuildServer.Data.StartBuildMessage"/>
	/// Id will match to let the client figure out what request it was acknowledged.
	/// </summary>
	[Serializable]
	public class BuildStartedMessage : BuildServerMessage
	{
		public const string KEY = "BUILDSTARTEDACK";

		protected override string GetItemKey()
		{
			return KEY;
		}

		/// <summary>
		/// Hides the inherited Id with a separate property, so code holding this object as a
		/// BuildServerMessage reads and writes the base Id, not this one.
		/// </summary>
		public new string Id { get; set; }
	}
}
