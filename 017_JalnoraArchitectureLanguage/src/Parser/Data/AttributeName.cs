using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed AttributeName node; the parser fills it and the AttributeName factory wraps it.
	/// </summary>
	[Serializable()]
	public class AttributeName : WordWithId
	{
	}
}
