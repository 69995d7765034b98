using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates rule parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserRuleFactory
	{
		Rule CreateRuleData();
		IParserRule CreateRuleByData(ObjectBase ob);
		IParserRule CreateRule();
		IParserRule CreateRule(Rule rule);
		IParserRule CreateRule(Rule rule, IParserObjectBase goParent);
		IParserRule CreateRule(ObjectBaseCollection conditions);
	}
}
