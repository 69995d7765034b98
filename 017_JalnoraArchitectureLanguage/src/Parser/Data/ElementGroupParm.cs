using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ElementGroupParm node; the parser fills it and the ElementGroupParm factory wraps it.
	/// </summary>
	[Serializable()]
	public class ElementGroupParm : Function
	{
	}
}
