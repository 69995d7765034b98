/*
 * A numeric constant word that keeps its sign as a separate node.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserNumber : IParserConstant, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
		IParserObjectBase Sign { get; set; }
	}
}
