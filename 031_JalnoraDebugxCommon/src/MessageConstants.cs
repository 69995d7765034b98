/*
 * Shared tokens for debug messages: variable-name prefixes, the header GetStep requires, and
 * response strings.
 */
namespace Jalnora.Debugx.Common
{
	public class MessageConstants
	{
		public const string VECTOR_PREFIX = "GXV_";
		public const string ATT_PREFIX = "GXD_";
		public const string MESSAGE_HEADER = "$$8CDATA8: |";
		public const string STEP_RESPONSE = "1";
		public const string STOP_RESPONSE = "STOP";
		public const string COVERAGE_RESPONSE = "1";
    }
}
