using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates function name parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserFunctionNameFactory
	{
		FunctionName CreateFunctionNameData();
		IParserFunctionName CreateFunctionNameByData(ObjectBase ob);
		IParserFunctionName CreateFunctionName();
		IParserFunctionName CreateFunctionName(FunctionName functionname);
		IParserFunctionName CreateFunctionName(FunctionName functionname, IParserObjectBase goParent);
	}
}
