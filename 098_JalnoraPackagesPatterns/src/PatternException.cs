/*
 * Defines an exception hierarchy rooted at PatternException, which derives from GxException, plus
 * three subclasses that add no members of their own. Every constructor passes its arguments
 * unchanged to its base, so all four types share GxException's message, inner-exception and
 * serialization handling, and callers can catch PatternException to handle any of them.
 */
using System;
using System.Runtime.Serialization;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Packages.Patterns
{
	[Serializable]
	public class PatternException : GxException
	{
		public PatternException()
		{ }
		public PatternException(string errorMessage) :
			base(errorMessage)
		{ }
		public PatternException(string message, Exception innerException) :
			base(message, innerException)
		{ }
		/// <summary>
		/// Serialization constructor: formatters that rebuild a [Serializable] exception look for
		/// this exact signature, so removing it would break deserialization of this type.
		/// </summary>
		public PatternException(SerializationInfo info, StreamingContext context) :
			base(info, context)
		{ }
	}

	/// <summary>
	/// Only its type sets it apart, so a handler can catch it alone or through PatternException.
	/// </summary>
	[Serializable]
	public class PatternApplicationException : PatternException
	{
		public PatternApplicationException()
		{ }
		public PatternApplicationException(string errorMessage) :
			base(errorMessage)
		{ }
		public PatternApplicationException(string message, Exception innerException) :
			base(message, innerException)
		{ }
		public PatternApplicationException(SerializationInfo info, StreamingContext context) :
			base(info, context)
		{ }
	}

	[Serializable]
	public class PatternInstanceException : PatternException
	{
		public PatternInstanceException()
		{ }
		public PatternInstanceException(string errorMessage) :
			base(errorMessage)
		{ }
		public PatternInstanceException(string message, Exception innerException) :
			base(message, innerException)
		{ }
		public PatternInstanceException(SerializationInfo info, StreamingContext context) :
			base(info, context)
		{ }
	}
	/// <summary>
	/// The same holds here: catching PatternException also catches this.
	/// </summary>
	[Serializable]
	public class PatternDefinitionException : PatternException
	{
		public PatternDefinitionException()
		{ }
		public PatternDefinitionException(string errorMessage) :
			base(errorMessage)
		{ }
		public PatternDefinitionException(string message, Exception innerException) :
			base(message, innerException)
		{ }
		public PatternDefinitionException(SerializationInfo info, StreamingContext context) :
			base(info, context)
		{ }
	}
}
