using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates object base parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserObjectBaseFactory
	{
		ObjectBase CreateObjectBaseData();
		IParserObjectBase CreateObjectBaseByData(ObjectBase ob);
		IParserObjectBase CreateObjectBase();
		IParserObjectBase CreateObjectBase(ObjectBase objectbase);
		IParserObjectBase CreateObjectBase(ObjectBase objectbase, IParserObjectBase goParent);
		IParserObjectBase CreateObjectBase(int row, int charposition, int token, ExpressionType code, ObjectBase data, ObjectBase parent, object tag);
	}
}
