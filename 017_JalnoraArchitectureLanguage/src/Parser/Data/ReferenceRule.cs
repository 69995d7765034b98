using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ReferenceRule node; the parser fills it and the ReferenceRule factory wraps it.
	/// </summary>
	[Serializable()]
	public class ReferenceRule : Rule
	{
	}
}
