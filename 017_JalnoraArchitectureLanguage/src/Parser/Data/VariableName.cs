using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed VariableName node; the parser fills it and the VariableName factory wraps it.
	/// </summary>
	[Serializable()]
	public class VariableName : WordWithId
	{
	}
}
