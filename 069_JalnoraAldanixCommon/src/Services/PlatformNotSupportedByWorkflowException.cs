/*
 * Defines an exception type whose four constructors each forward to the matching base Exception
 * constructor, adding no state of its own.
 */
using System;
using System.Runtime.Serialization;

namespace Jalnora.Aldanix.Common.Services
{
	public class PlatformNotSupportedByWorkflowException : Exception
	{
		#region Constructors

		public PlatformNotSupportedByWorkflowException()
		{
		}

		public PlatformNotSupportedByWorkflowException(string message) : base(message)
		{
		}

		public PlatformNotSupportedByWorkflowException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Restores the exception from serialized data; the base constructor covers all of it
		/// because this type adds no fields.
		/// </summary>
		public PlatformNotSupportedByWorkflowException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#endregion
	}
}
