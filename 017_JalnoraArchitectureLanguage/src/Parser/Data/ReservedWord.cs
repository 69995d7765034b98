using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ReservedWord node; the parser fills it and the ReservedWord factory wraps it.
	/// </summary>
	[Serializable()]
	public class ReservedWord : AttributeName
	{
	}
}
