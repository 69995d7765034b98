using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ElementName node; the parser fills it and the ElementName factory wraps it.
	/// </summary>
	[Serializable()]
	public class ElementName : ObjectBase
	{
		public ObjectBase DynamicSymbol { get; set; }
		public ObjectBase Name { get; set; }
	}
}
