using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed EventName node; the parser fills it and the EventName factory wraps it.
	/// </summary>
	[Serializable()]
	public class EventName : ReservedWord
	{
	}
}
