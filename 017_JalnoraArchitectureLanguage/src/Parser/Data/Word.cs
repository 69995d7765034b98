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

		/// <summary>
		/// The word's text: what a parser object wrapping the node gives as its text (a function's or
		/// event's name, a prefix).
		/// </summary>
		public override string ToString()
		{
			return Text;
		}
	}
}
