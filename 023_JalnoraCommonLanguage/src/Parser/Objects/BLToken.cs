using Jalnora.Architecture.Language;

namespace Jalnora.Common.Language.Parser.Objects
{
	/// <summary>
	/// Token ids the nodes compare with their parents' tokens or give to their own parts.
	/// </summary>
	internal static class BLToken
	{
		public const int NAME = (int)TokensIds.FUNCTION_OR_PROCEDURE_NAME;
		public const int FOR = (int)TokensIds.FOR;
		public const int SEEK = (int)TokensIds.SEEK;
		public const int EXISTSTATEMENT = (int)TokensIds.EXISTSTATEMENT;
	}
}
