using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates element group insert parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserElementGroupInsertFactory
	{
		IParserElementGroupInsert CreateElementGroupInsertByData(ObjectBase ob);
		IParserElementGroupInsert CreateElementGroupInsert();
		IParserElementGroupInsert CreateElementGroupInsert(ElementGroupInsert elementgroupinsert);
		IParserElementGroupInsert CreateElementGroupInsert(ElementGroupInsert elementgroupinsert, IParserObjectBase goParent);
	}
}
