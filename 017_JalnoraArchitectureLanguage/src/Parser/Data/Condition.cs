using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Condition node; the parser fills it and the Condition factory wraps it.
	/// </summary>
	[Serializable()]
	public class Condition : ObjectBase
	{
		public ObjectBase Expression { get; set; }
		public ObjectBase Punctuation { get; set; }
	}
}
