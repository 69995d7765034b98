using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a select condition node.
	/// </summary>
	public interface IParserSelectCondition : IParserConditionalCondition, IParserCondition, IParserObjectBase
	{
	}
}
