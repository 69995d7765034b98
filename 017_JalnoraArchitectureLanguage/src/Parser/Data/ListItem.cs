using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ListItem node; the parser fills it and the ListItem factory wraps it.
	/// </summary>
	[Serializable()]
	public class ListItem : ObjectBase
	{
		public ObjectBase Punctuation { get; set; }
		public ObjectBase Content { get; set; }
	}
}
