using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates element group parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserElementGroupFactory
	{
		IParserElementGroup CreateElementGroupByData(ObjectBase ob);
		IParserElementGroup CreateElementGroup();
		IParserElementGroup CreateElementGroup(ElementGroup elementgroup);
		IParserElementGroup CreateElementGroup(ElementGroup elementgroup, IParserObjectBase goParent);
		IParserElementGroup CreateElementGroup(ObjectBase opengroup, ObjectBaseCollection body, ObjectBase closegroup);
	}
}
