using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a element group parm node.
	/// </summary>
	public interface IParserElementGroupParm : IParserFunction, IParserObjectBase
	{
	}
}
