using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ObjectCall node; the parser fills it and the ObjectCall factory wraps it.
	/// </summary>
	[Serializable()]
	public class ObjectCall : Function
	{
	}
}
