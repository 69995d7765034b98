using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ListObject node; the parser fills it and the ListObject factory wraps it.
	/// </summary>
	[Serializable()]
	public class ListObject : ObjectBase
	{
		public ObjectBaseCollection Items { get; set; }
	}
}
