using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates string constant parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserStringConstantFactory
	{
		StringConstant CreateStringConstantData();
		IParserStringConstant CreateStringConstantByData(ObjectBase ob);
		IParserStringConstant CreateStringConstant();
		IParserStringConstant CreateStringConstant(StringConstant stringconstant);
		IParserStringConstant CreateStringConstant(StringConstant stringconstant, IParserObjectBase goParent);
	}
}
