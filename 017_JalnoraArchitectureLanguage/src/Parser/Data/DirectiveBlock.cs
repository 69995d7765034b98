using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed DirectiveBlock node; the parser fills it and the DirectiveBlock factory wraps it.
	/// </summary>
	[Serializable()]
	public class DirectiveBlock : ObjectBase
	{
	}
}
