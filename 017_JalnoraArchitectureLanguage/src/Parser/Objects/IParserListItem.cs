/*
 * One list entry: its content node together with the punctuation node that belongs to it.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserListItem : IParserObjectBase
	{
        IParserObjectBase Punctuation { get; set; }
        IParserObjectBase Content { get; set; }
	}
}
