using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates punctuated sentence parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserPunctuatedSentenceFactory
	{
		PunctuatedSentence CreatePunctuatedSentenceData();
		IParserPunctuatedSentence CreatePunctuatedSentenceByData(ObjectBase ob);
		IParserPunctuatedSentence CreatePunctuatedSentence();
		IParserPunctuatedSentence CreatePunctuatedSentence(PunctuatedSentence punctuatedsentence);
		IParserPunctuatedSentence CreatePunctuatedSentence(PunctuatedSentence punctuatedsentence, IParserObjectBase goParent);
		IParserPunctuatedSentence CreatePunctuatedSentence(ObjectBase sentence, ObjectBase punctuation);
	}
}
