/*
 * Exception type that adds no members; its three constructors only forward a message and an inner
 * exception to System.Exception.
 */
using System;

namespace Jalnora.LibraryDeployer
{
	public class InvalidDeployFileException : System.Exception
	{
		public InvalidDeployFileException()
		{}

		public InvalidDeployFileException( string message ) : base( message )
		{}

		public InvalidDeployFileException( string message, System.Exception innerException ) : base( message, innerException )
		{}
	}
}
