/*
 * A word with blanks that also carries an integer Id.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserWordWithId : IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
        int Id { get; set; }
	}
}
