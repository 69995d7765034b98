using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Property node; the parser fills it and the Property factory wraps it.
	/// </summary>
	[Serializable()]
	public class Property : WordWithId
	{
	}
}
