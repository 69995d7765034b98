using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a attribute name node; as IPEMInfo it gives the class of what the name resolved to (the target of a member access).
	/// </summary>
	public interface IParserAttributeName : IParserWordWithId, IParserWordWithBlanks, IParserWord, IParserObjectBase, IPEMInfo
	{
	}
}
