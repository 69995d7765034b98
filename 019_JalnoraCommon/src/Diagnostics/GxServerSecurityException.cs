/*
 * Security-failure exception with the standard constructors. It derives from ApplicationException
 * directly, not from GxException, so handlers that catch GxException do not catch it.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Jalnora.Common.Diagnostics
{
	public class GxServerSecurityException  : ApplicationException
	{
		public GxServerSecurityException() : base()
		{
		}

		public GxServerSecurityException(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}

		public GxServerSecurityException(string errorMessage) : base(errorMessage)
		{
		}

		public GxServerSecurityException(string message, Exception innerException): base(message, innerException)
		{
		}

	}
}
