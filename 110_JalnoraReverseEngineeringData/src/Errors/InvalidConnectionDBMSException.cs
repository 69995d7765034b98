using System;

namespace Jalnora.ReverseEngineering.Data.Errors
{
	/// <summary>
	/// The DBMS of a ConnectionInfo is not one that reverse engineering reads.
	/// </summary>
	public class InvalidConnectionDBMSException : ApplicationException
	{
		public InvalidConnectionDBMSException(string message) : base(message)
		{
		}
	}
}
