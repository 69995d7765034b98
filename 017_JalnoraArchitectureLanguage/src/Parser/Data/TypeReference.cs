using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed TypeReference node; the parser fills it and the TypeReference factory wraps it.
	/// </summary>
	[Serializable()]
	public class TypeReference : WordWithId
	{
	}
}
