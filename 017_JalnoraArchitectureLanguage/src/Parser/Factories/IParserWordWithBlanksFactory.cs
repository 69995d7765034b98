/*
 * Creates word-with-blanks parse nodes, the word variant that also holds a Blanks child node.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	public interface IParserWordWithBlanksFactory
	{
		WordWithBlanks CreateWordWithBlanksData();
		/// <summary>
		/// Only this overload takes untyped ObjectBase data; the others take WordWithBlanks
		/// directly or take nothing.
		/// </summary>
		IParserWordWithBlanks CreateWordWithBlanksByData(ObjectBase ob);
		IParserWordWithBlanks CreateWordWithBlanks();
		IParserWordWithBlanks CreateWordWithBlanks(WordWithBlanks wordwithblanks);
		IParserWordWithBlanks CreateWordWithBlanks(WordWithBlanks wordwithblanks, IParserObjectBase goParent);
	}
}
