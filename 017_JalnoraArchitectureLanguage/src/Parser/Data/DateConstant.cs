using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed DateConstant node; the parser fills it and the DateConstant factory wraps it.
	/// </summary>
	[Serializable()]
	public class DateConstant : Constant
	{
	}
}
