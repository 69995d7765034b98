using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ElementPropertyName node; the parser fills it and the ElementPropertyName factory wraps it.
	/// </summary>
	[Serializable()]
	public class ElementPropertyName : AttributeName
	{
	}
}
