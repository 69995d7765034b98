using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ElementGroup node; the parser fills it and the ElementGroup factory wraps it.
	/// </summary>
	[Serializable()]
	public class ElementGroup : ElementSimple
	{
		public ObjectBase OpenGroup { get; set; }
		public ObjectBaseCollection Body { get; set; }
		public ObjectBase CloseGroup { get; set; }
	}
}
