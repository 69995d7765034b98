using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Function node; the parser fills it and the Function factory wraps it.
	/// </summary>
	[Serializable()]
	public class Function : ObjectBase
	{
	}
}
