/*
 * Creates plain word parse nodes; IParserWord is the base that the with-blanks, with-id, number
 * and array-name node types extend.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	public interface IParserWordFactory
	{
		Word CreateWordData();
		IParserWord CreateWordByData(ObjectBase ob);
		IParserWord CreateWord();
		IParserWord CreateWord(Word word);
		IParserWord CreateWord(Word word, IParserObjectBase goParent);
	}
}
