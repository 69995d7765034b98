/*
 * An exception type adding nothing to Exception beyond two constructors.
 */
using System;

namespace NormeTra.Common
{
	public class GXServerNotAvailableException : Exception
	{
		public GXServerNotAvailableException(string message) : base(message)
		{
		}

		/// <summary>
		/// Keeps the causing exception as InnerException.
		/// </summary>
		public GXServerNotAvailableException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
