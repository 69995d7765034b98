using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates rule name parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserRuleNameFactory
	{
		RuleName CreateRuleNameData();
		IParserRuleName CreateRuleNameByData(ObjectBase ob);
		IParserRuleName CreateRuleName();
		IParserRuleName CreateRuleName(RuleName rulename);
		IParserRuleName CreateRuleName(RuleName rulename, IParserObjectBase goParent);
	}
}
