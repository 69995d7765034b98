using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates list object parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserListObjectFactory
	{
		ListObject CreateListObjectData();
		IParserListObject CreateListObjectByData(ObjectBase ob);
		IParserListObject CreateListObject();
		IParserListObject CreateListObject(ListObject listobject);
		IParserListObject CreateListObject(ListObject listobject, IParserObjectBase goParent);
		IParserListObject CreateListObject(ObjectBaseCollection items);
	}
}
