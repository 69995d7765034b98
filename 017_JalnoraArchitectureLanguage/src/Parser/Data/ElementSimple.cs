using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ElementSimple node; the parser fills it and the ElementSimple factory wraps it.
	/// </summary>
	[Serializable()]
	public class ElementSimple : ObjectBase
	{
		public ObjectBase Name { get; set; }
		public ObjectBase AssignOperator { get; set; }
		public ObjectBaseCollection Value { get; set; }
		public ObjectBaseCollection Conditions { get; set; }
	}
}
