/*
 * Base application exception with the usual constructors, plus one that stores an extra code
 * string in the exception's Data dictionary.
 */
using System;
using System.Runtime.Serialization;

namespace Jalnora.Common.Diagnostics
{
	/// <summary>
	/// Base exception Class. Does not log the exception.
	/// </summary>
	[Serializable]
	public class GxException : ApplicationException
	{
        /// <summary>
        /// Public so that handlers can read the stored code back from Data.
        /// </summary>
        public const string GxExCodeKey = "GxExCode";
        
		public GxException() : base()
		{
            
		}

		public GxException(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}

		public GxException(string errorMessage) : base(errorMessage)
		{
		}

		public GxException(string errorMessage, string dataInfo)
			: base(errorMessage)
		{
			Data[GxExCodeKey] = dataInfo;
		}

		public GxException(string message, Exception innerException): base(message, innerException)
		{
		}
	}
}
