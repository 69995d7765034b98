using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates select condition parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserSelectConditionFactory
	{
		IParserSelectCondition CreateSelectConditionByData(ObjectBase ob);
		IParserSelectCondition CreateSelectCondition();
		IParserSelectCondition CreateSelectCondition(SelectCondition selectcondition);
		IParserSelectCondition CreateSelectCondition(SelectCondition selectcondition, IParserObjectBase goParent);
	}
}
