using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates element subgroup parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserElementSubgroupFactory
	{
		IParserElementSubgroup CreateElementSubgroupByData(ObjectBase ob);
		IParserElementSubgroup CreateElementSubgroup();
		IParserElementSubgroup CreateElementSubgroup(ElementSubgroup elementsubgroup);
		IParserElementSubgroup CreateElementSubgroup(ElementSubgroup elementsubgroup, IParserObjectBase goParent);
		IParserElementSubgroup CreateElementSubgroup(ObjectBase start, ObjectBase openparenthesis, ObjectBase closeparenthesis);
	}
}
