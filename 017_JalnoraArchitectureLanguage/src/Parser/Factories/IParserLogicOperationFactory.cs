using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates logic operation parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserLogicOperationFactory
	{
		LogicOperation CreateLogicOperationData();
		IParserLogicOperation CreateLogicOperationByData(ObjectBase ob);
		IParserLogicOperation CreateLogicOperation();
		IParserLogicOperation CreateLogicOperation(LogicOperation logicoperation);
		IParserLogicOperation CreateLogicOperation(LogicOperation logicoperation, IParserObjectBase goParent);
	}
}
