/*
 * Thrown for any parse failure, carrying a numeric code from the parser constants alongside the
 * message.
 */
using System;

namespace Jalnora.Aldanix.Parser
{
	public class ParseException : Exception
	{
        public int ErrorCode { get; private set; }

		public ParseException(int errorCode, string errorMsg) : 
			base(errorMsg)
		{
            ErrorCode = errorCode;
		}
	}
}
