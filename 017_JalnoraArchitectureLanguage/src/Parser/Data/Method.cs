using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Method node; the parser fills it and the Method factory wraps it.
	/// </summary>
	[Serializable()]
	public class Method : Function
	{
	}
}
