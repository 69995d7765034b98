using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed DirectiveBlock node; the parser fills it and the DirectiveBlock factory wraps it.
	/// </summary>
	[Serializable()]
	public class DirectiveBlock : ObjectBase
	{
		public ObjectBaseCollection Directives { get; set; }
		public ObjectBase OpenBlock { get; set; }
		public ObjectBaseCollection Content { get; set; }
		public ObjectBase CloseBlock { get; set; }
	}
}
