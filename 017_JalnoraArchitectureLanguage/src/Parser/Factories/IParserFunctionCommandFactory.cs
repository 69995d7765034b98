using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates function command parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserFunctionCommandFactory
	{
		FunctionCommand CreateFunctionCommandData();
		IParserFunctionCommand CreateFunctionCommandByData(ObjectBase ob);
		IParserFunctionCommand CreateFunctionCommand();
		IParserFunctionCommand CreateFunctionCommand(FunctionCommand functioncommand);
		IParserFunctionCommand CreateFunctionCommand(FunctionCommand functioncommand, IParserObjectBase goParent);
	}
}
