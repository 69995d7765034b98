/*
 * Subclass of GxException with the standard constructors, so any handler that catches GxException
 * also catches it, while code can still test for this exact type.
 */
using System;
using System.Runtime.Serialization;

namespace Jalnora.Common.Diagnostics
{
	/// <summary>
	/// Silent exception. Does not log the exception.
	/// </summary>
	public class GxSilentException : GxException
	{
		public GxSilentException() : base()
		{
		}

		public GxSilentException(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}

		public GxSilentException(string errorMessage) : base(errorMessage)
		{
		}

		public GxSilentException(string message, Exception innerException): base(message, innerException)
		{
		}
	}
}
