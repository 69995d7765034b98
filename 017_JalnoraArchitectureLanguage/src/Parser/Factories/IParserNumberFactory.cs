using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates number parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserNumberFactory
	{
		Number CreateNumberData();
		IParserNumber CreateNumberByData(ObjectBase ob);
		IParserNumber CreateNumber();
		IParserNumber CreateNumber(Number number);
		IParserNumber CreateNumber(Number number, IParserObjectBase goParent);
		IParserNumber CreateNumber(ObjectBase sign);
	}
}
