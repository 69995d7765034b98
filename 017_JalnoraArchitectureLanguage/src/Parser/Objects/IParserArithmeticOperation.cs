using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a arithmetic operation node.
	/// </summary>
	public interface IParserArithmeticOperation : IParserOperation, IParserObjectBase
	{
	}
}
