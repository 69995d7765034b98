/*
 * A word that keeps its accompanying blanks as a separate node.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserWordWithBlanks : IParserWord, IParserObjectBase
	{
        IParserObjectBase Blanks { get; set; }
	}
}
