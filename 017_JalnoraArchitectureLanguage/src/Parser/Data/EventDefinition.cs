using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed EventDefinition node; the parser fills it and the EventDefinition factory wraps it.
	/// </summary>
	[Serializable()]
	public class EventDefinition : ObjectPEM
	{
	}
}
