using System;

namespace Jalnora.ReverseEngineering.Data.Errors
{
	/// <summary>
	/// The connection type of a ConnectionInfo is not one that the DBMS can be reached through.
	/// </summary>
	public class InvalidConnectionTypeException : ApplicationException
	{
		public InvalidConnectionTypeException(string message) : base(message)
		{
		}
	}
}
