using Jalnora.Architecture.Language;

namespace Jalnora.Common.Language.Parser
{
	/// <summary>
	/// Tokens a node hands to the tokenizer ahead of its own token.
	/// </summary>
	internal enum ParserTokenType
	{
		/// <summary>
		/// The class of the object a root name refers to: the short class number in the id, or the
		/// class Guid as text (TokenConverter reads it back as ObjClassId).
		/// </summary>
		RootName = TokensIds.ObjClassId
	}
}
