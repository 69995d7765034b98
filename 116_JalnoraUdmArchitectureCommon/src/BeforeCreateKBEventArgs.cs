using System;

namespace Jalnora.Udm.Architecture.Common
{
	/// <summary>
	/// Raised when a knowledge base store has been created; handlers give the information
	/// properties (serialized) that are stored with it.
	/// </summary>
	public class BeforeCreateKBEventArgs : EventArgs
	{
		public string KBInformationProperties { get; set; }
	}
}
