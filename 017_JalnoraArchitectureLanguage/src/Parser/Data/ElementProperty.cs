using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ElementProperty node; the parser fills it and the ElementProperty factory wraps it.
	/// </summary>
	[Serializable()]
	public class ElementProperty : ObjectBase
	{
		public ObjectBase Name { get; set; }
		public ObjectBase OperatorSymbol { get; set; }
		public ObjectBase Value { get; set; }
	}
}
