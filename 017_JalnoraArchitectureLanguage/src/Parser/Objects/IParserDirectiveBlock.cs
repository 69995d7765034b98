/*
 * A block node that holds a collection of directives and a content collection, with the content
 * set between separate open and close block nodes.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserDirectiveBlock : IParserObjectBase
	{
		IParserObjectBaseCollection Directives { get; set; }
		IParserObjectBase OpenBlock { get; set; }
		IParserObjectBaseCollection Content { get; set; }
		IParserObjectBase CloseBlock { get; set; }
	}
}
