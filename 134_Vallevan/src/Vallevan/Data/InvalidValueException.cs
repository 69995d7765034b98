namespace Vallevan.Data
{
	using System;

	/// <summary>
	/// Thrown when a parameter value can't be stored, such as a date below the DBMS minimum.
	/// </summary>
	public class InvalidValueException : Exception
	{
		public InvalidValueException(string message) : base(message)
		{
		}
	}
}
