/*
 * Extension test for the two string delimiters: single and double quote.
 */
namespace Jalnora.Common.Language.Parser.Helpers
{
	internal static class StringHelper
	{

		public static bool IsDelimiterChar(this char character)
		{
			return (character == '\'' || character == '"');
		}
	}
}
