/*
 * Creates word-with-id parse nodes, which are words that carry an integer Id besides their text
 * and blanks, through the same overloads as the other word factories.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	public interface IParserWordWithIdFactory
	{
		WordWithId CreateWordWithIdData();
		IParserWordWithId CreateWordWithIdByData(ObjectBase ob);
		IParserWordWithId CreateWordWithId();
		IParserWordWithId CreateWordWithId(WordWithId wordwithid);
		IParserWordWithId CreateWordWithId(WordWithId wordwithid, IParserObjectBase goParent);
	}
}
