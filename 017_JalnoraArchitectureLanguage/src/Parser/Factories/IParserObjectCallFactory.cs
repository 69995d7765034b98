using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates object call parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserObjectCallFactory
	{
		ObjectCall CreateObjectCallData();
		IParserObjectCall CreateObjectCallByData(ObjectBase ob);
		IParserObjectCall CreateObjectCall();
		IParserObjectCall CreateObjectCall(ObjectCall objectcall);
		IParserObjectCall CreateObjectCall(ObjectCall objectcall, IParserObjectBase goParent);
	}
}
