using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ElementGroupInsert node; the parser fills it and the ElementGroupInsert factory wraps it.
	/// </summary>
	[Serializable()]
	public class ElementGroupInsert : ObjectBase
	{
		public ObjectBase GroupCall { get; set; }
	}
}
