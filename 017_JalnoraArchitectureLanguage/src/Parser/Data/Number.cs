using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Number node; the parser fills it and the Number factory wraps it.
	/// </summary>
	[Serializable()]
	public class Number : Constant
	{
		public ObjectBase Sign { get; set; }
	}
}
