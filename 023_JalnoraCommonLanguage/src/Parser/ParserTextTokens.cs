using Jalnora.Architecture.Language;

namespace Jalnora.Common.Language.Parser
{
	/// <summary>
	/// The tokens an attribute-like name takes once validation has told what it names. Each one
	/// is distinct, because Tokenize tells the kind of name back from the token alone.
	/// </summary>
	internal enum ParserTextTokens
	{
		/// <summary>A program or module name, preceded by its object class.</summary>
		RootNameMarker = TokensIds.IdentifierName,
		/// <summary>An image or theme class name, preceded by its object class.</summary>
		ImageMarker = TokensIds.Item,
		/// <summary>An external object name, preceded by its object class.</summary>
		ExtObjRootNameMarker = TokensIds.ItemName,
		/// <summary>A datatype name, kept as the word it is (no object it refers to is stored).</summary>
		DomainMarker = TokensIds.WORD,
		/// <summary>A form control name; an identifier that the IsAttribute context turns into an
		/// attribute identifier.</summary>
		ControlNameMarker = TokensIds.IDE
	}
}
