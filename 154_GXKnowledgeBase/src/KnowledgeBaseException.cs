/*
 * Exceptions for knowledge-base work, all derived from KnowledgeBaseException, which itself
 * derives from ApplicationException, so one catch of the base type handles them all. Open, fatal
 * and consolidation failures each get their own type, and every type offers the usual empty,
 * message and message-with-inner constructors.
 */
using System;

namespace GXKnowledgeBase
{
	public class KnowledgeBaseException : ApplicationException
	{
		public KnowledgeBaseException()
		{
		}
		public KnowledgeBaseException(string message)
			: base(message)
		{
		}
		public KnowledgeBaseException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
	public class KnowledgeBaseOpenException : KnowledgeBaseException
	{
		public KnowledgeBaseOpenException()
		{
		}
		public KnowledgeBaseOpenException(string message)
			: base(message)
		{
		}
		public KnowledgeBaseOpenException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
	public class KnowledgeBaseFatalException : KnowledgeBaseException
	{
		public KnowledgeBaseFatalException()
		{
		}
		public KnowledgeBaseFatalException(string message)
			: base(message)
		{
		}
		public KnowledgeBaseFatalException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
	/// <summary>
	/// ConsolidationPackage throws this for an empty package, a missing member file, invalid XML or
	/// a root element other than ExportFile.
	/// </summary>
	public class ConsolidationPackageException : KnowledgeBaseException
	{
		public ConsolidationPackageException()
		{
		}
		public ConsolidationPackageException(string message)
			: base(message)
		{
		}
		public ConsolidationPackageException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
