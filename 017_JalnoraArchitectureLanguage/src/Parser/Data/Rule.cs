using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Rule node; the parser fills it and the Rule factory wraps it.
	/// </summary>
	[Serializable()]
	public class Rule : Function
	{
		public ObjectBaseCollection Conditions { get; set; }
	}
}
