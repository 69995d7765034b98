namespace Vallevan
{
	using System;

	/// <summary>
	/// Thrown when a row written through the generated data adapters repeats the key of a stored row.
	/// </summary>
	public class DuplicateKeyException : Exception
	{
		public DuplicateKeyException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
