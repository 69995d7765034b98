using System.Collections.Generic;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// An ordered list of parser objects (statements, parameters, a block body) that validates,
	/// tokenizes and serializes as one object.
	/// </summary>
	public interface IParserObjectBaseCollection : IParserObjectBase, IList<IParserObjectBase>
	{
	}
}
