using System;
using System.Runtime.Serialization;
using Jalnora.Common.Diagnostics;

namespace CaldaTro.Common.KMW
{
	/// <summary>
	/// The exception that is thrown when two KnowledgeObjects have the same guid but different names.
	/// </summary>
	[Serializable]
	public class GuidNameConflictException : GxException
	{
		/// <summary>
		/// Initializes a new instance of <see cref="CaldaTro.Common.KMW.GuidNameConflictException"/>
		/// </summary>
		public GuidNameConflictException()
		{ }

		/// <summary>
		/// Initializes a new instance of <see cref="CaldaTro.Common.KMW.GuidNameConflictException"/> with serialized data.
		/// </summary>
		/// <param name="info">Serialized object data.</param>
		/// <param name="context">Context.</param>
		public GuidNameConflictException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		/// <summary>
		/// Initializes a new instance of <see cref="CaldaTro.Common.KMW.GuidNameConflictException"/> with
		/// the given error message.
		/// </summary>
		/// <param name="errorMessage">Error message.</param>
		public GuidNameConflictException(string errorMessage) : base(errorMessage) { }

		/// <summary>
		/// Initializes a new instance of <see cref="CaldaTro.Common.KMW.GuidNameConflictException"/> with
		/// the given error message and the innerException being a nested exception.
		/// </summary>
		/// <param name="message">Error message.</param>
		/// <param name="innerException">Exception that is the cause of the current exception or null.</param>
		public GuidNameConflictException(string message, Exception innerException)
			: base(message, innerException)
		{ }
	}
}
