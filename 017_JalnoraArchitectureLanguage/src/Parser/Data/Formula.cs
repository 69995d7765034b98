using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Formula node; the parser fills it and the Formula factory wraps it.
	/// </summary>
	[Serializable()]
	public class Formula : ObjectBase
	{
		public ObjectBase Expression { get; set; }
		public ObjectBase Condition { get; set; }
	}
}
