using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates reference rule parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserReferenceRuleFactory
	{
		ReferenceRule CreateReferenceRuleData();
		IParserReferenceRule CreateReferenceRuleByData(ObjectBase ob);
		IParserReferenceRule CreateReferenceRule();
		IParserReferenceRule CreateReferenceRule(ReferenceRule referencerule);
		IParserReferenceRule CreateReferenceRule(ReferenceRule referencerule, IParserObjectBase goParent);
	}
}
