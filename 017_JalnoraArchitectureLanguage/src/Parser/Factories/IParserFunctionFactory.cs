using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates function parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserFunctionFactory
	{
		Function CreateFunctionData();
		IParserFunction CreateFunctionByData(ObjectBase ob);
		IParserFunction CreateFunction();
		IParserFunction CreateFunction(Function function);
		IParserFunction CreateFunction(Function function, IParserObjectBase goParent);
		IParserFunction CreateFunction(ObjectBase name, ObjectBase openparenthesis, ObjectBaseCollection parameters, ObjectBase closeparenthesis);
	}
}
