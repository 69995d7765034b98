/*
 * Exception raised when an export path cannot be read as a deploy folder or archive.
 */
using System;

namespace Jalnora.Aldanix.BPDeployer.BL
{
	public class InvalidDeployFileException : Exception
	{
		public InvalidDeployFileException()
		{     }

		public InvalidDeployFileException(string message)
			: base(message)
		{      }

		public InvalidDeployFileException(string message, Exception innerException) : base(message, innerException)
		{          }
	}
}
