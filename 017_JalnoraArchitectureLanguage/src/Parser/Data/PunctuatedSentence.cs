using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed PunctuatedSentence node; the parser fills it and the PunctuatedSentence factory wraps it.
	/// </summary>
	[Serializable()]
	public class PunctuatedSentence : ObjectBase
	{
		public ObjectBase Sentence { get; set; }
		public ObjectBase Punctuation { get; set; }
	}
}
