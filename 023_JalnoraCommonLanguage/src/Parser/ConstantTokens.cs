using Jalnora.Architecture.Language;

namespace Jalnora.Common.Language.Parser
{
	/// <summary>
	/// Token ids of resolved names and constants, as ints the nodes store in Token.
	/// </summary>
	internal static class ConstantTokens
	{
		public const int ctString = (int)TokensIds.TEXT;
		public const int ctNumeric = (int)TokensIds.NUMERIC;
		public const int ctAttribute = (int)TokensIds.AttributeName;
		public const int ctDomain = (int)TokensIds.DomainName;
		public const int ctMemberDefinition = (int)TokensIds.StructureElementName;
	}
}
