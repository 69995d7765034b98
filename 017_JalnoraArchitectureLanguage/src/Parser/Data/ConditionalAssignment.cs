using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ConditionalAssignment node; the parser fills it and the ConditionalAssignment factory wraps it.
	/// </summary>
	[Serializable()]
	public class ConditionalAssignment : Assignment
	{
		public ObjectBaseCollection Condition { get; set; }
	}
}
