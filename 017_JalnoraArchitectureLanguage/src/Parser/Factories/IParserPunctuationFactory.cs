using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates punctuation parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserPunctuationFactory
	{
		Punctuation CreatePunctuationData();
		IParserPunctuation CreatePunctuationByData(ObjectBase ob);
		IParserPunctuation CreatePunctuation();
		IParserPunctuation CreatePunctuation(Punctuation punctuation);
		IParserPunctuation CreatePunctuation(Punctuation punctuation, IParserObjectBase goParent);
	}
}
