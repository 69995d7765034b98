using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a property node; as IPEMInfo it gives the class it is a member of and the member it resolved to.
	/// </summary>
	public interface IParserProperty : IParserWordWithId, IParserWordWithBlanks, IParserWord, IParserObjectBase, IPEMInfo
	{
	}
}
