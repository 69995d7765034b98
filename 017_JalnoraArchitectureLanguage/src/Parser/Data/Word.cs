using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Word node; the parser fills it and the Word factory wraps it.
	/// </summary>
	[Serializable()]
	public class Word : ObjectBase
	{
		public string Text { get; set; }
	}
}
