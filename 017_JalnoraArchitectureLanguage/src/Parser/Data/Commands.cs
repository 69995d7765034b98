using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Commands node; the parser fills it and the Commands factory wraps it.
	/// </summary>
	[Serializable()]
	public class Commands : ObjectBase
	{
		public ObjectBase Name { get; set; }
	}
}
