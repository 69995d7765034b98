using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates element group parm parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserElementGroupParmFactory
	{
		IParserElementGroupParm CreateElementGroupParmByData(ObjectBase ob);
		IParserElementGroupParm CreateElementGroupParm();
		IParserElementGroupParm CreateElementGroupParm(ElementGroupParm elementgroupparm);
		IParserElementGroupParm CreateElementGroupParm(ElementGroupParm elementgroupparm, IParserObjectBase goParent);
	}
}
