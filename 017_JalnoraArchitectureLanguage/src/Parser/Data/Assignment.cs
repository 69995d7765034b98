using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Assignment node; the parser fills it and the Assignment factory wraps it.
	/// </summary>
	[Serializable()]
	public class Assignment : ObjectBase
	{
		public ObjectBase Target { get; set; }
		public ObjectBase OperatorSymbol { get; set; }
		public ObjectBase Expression { get; set; }
	}
}
