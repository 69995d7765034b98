using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Operation node; the parser fills it and the Operation factory wraps it.
	/// </summary>
	[Serializable()]
	public class Operation : ObjectBase
	{
		public ObjectBase FirstOper { get; set; }
		public ObjectBase SymOper { get; set; }
		public ObjectBase SecondOper { get; set; }
	}
}
