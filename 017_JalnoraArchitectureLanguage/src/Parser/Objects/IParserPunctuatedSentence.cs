/*
 * A sentence node stored together with its own punctuation node.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserPunctuatedSentence : IParserObjectBase
	{
		IParserObjectBase Sentence { get; set; }
		IParserObjectBase Punctuation { get; set; }
	}
}
