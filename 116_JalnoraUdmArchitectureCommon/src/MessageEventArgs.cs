using System;

namespace Jalnora.Udm.Architecture.Common
{
	/// <summary>
	/// A progress message sent by a connection manager (schema updates and the like).
	/// </summary>
	public class MessageEventArgs : EventArgs
	{
		public MessageEventArgs(string message)
		{
			Message = message;
		}

		public string Message { get; private set; }
	}
}
