using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates operation parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserOperationFactory
	{
		Operation CreateOperationData();
		IParserOperation CreateOperationByData(ObjectBase ob);
		IParserOperation CreateOperation();
		IParserOperation CreateOperation(Operation operation);
		IParserOperation CreateOperation(Operation operation, IParserObjectBase goParent);
		IParserOperation CreateOperation(ObjectBase firstoper, ObjectBase symoper, ObjectBase secondoper);
	}
}
