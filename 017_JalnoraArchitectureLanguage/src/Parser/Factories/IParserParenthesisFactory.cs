using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates parenthesis parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserParenthesisFactory
	{
		Parenthesis CreateParenthesisData();
		IParserParenthesis CreateParenthesisByData(ObjectBase ob);
		IParserParenthesis CreateParenthesis();
		IParserParenthesis CreateParenthesis(Parenthesis parenthesis);
		IParserParenthesis CreateParenthesis(Parenthesis parenthesis, IParserObjectBase goParent);
		IParserParenthesis CreateParenthesis(ObjectBase openparenthesis, ObjectBaseCollection content, ObjectBase closeparenthesis);
	}
}
