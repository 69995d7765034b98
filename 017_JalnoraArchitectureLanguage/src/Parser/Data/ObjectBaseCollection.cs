using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Ordered list of parsed nodes: a source's statements, a parameter list or a block body. The
	/// parser appends or inserts items as it reduces them; the factories wrap each item in turn.
	/// </summary>
	[Serializable()]
	public class ObjectBaseCollection : List<ObjectBase>
	{
		public ObjectBaseCollection()
		{
		}
	}
}
