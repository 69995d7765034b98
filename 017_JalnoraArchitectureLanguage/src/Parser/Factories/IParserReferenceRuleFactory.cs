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
		NxParserData.ReferenceRule CreateReferenceRuleData();
		NxParserObjects.IParserReferenceRule CreateReferenceRuleByData(NxParserData.ObjectBase ob);
		NxParserObjects.IParserReferenceRule CreateReferenceRule();
		NxParserObjects.IParserReferenceRule CreateReferenceRule(NxParserData.ReferenceRule referencerule);
		NxParserObjects.IParserReferenceRule CreateReferenceRule(NxParserData.ReferenceRule referencerule, NxParserObjects.IParserObjectBase goParent);
	}
}
