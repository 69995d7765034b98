using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ElementSimple node; the parser fills it and the ElementSimple factory wraps it.
	/// </summary>
	[Serializable()]
	public class ElementSimple : ObjectBase
	{
	}
}
