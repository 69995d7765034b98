using System;

namespace Jalnora.Udm.Architecture.Common
{
	/// <summary>
	/// Thrown when the user cancels the opening of a knowledge base; Open then returns null.
	/// </summary>
	[Serializable]
	public class CancelOpenException : Exception
	{
		public CancelOpenException()
			: base("The opening of the knowledge base was canceled.")
		{
		}

		public CancelOpenException(string message)
			: base(message)
		{
		}
	}
}
