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
		NxParserData.ObjectCall CreateObjectCallData();
		NxParserObjects.IParserObjectCall CreateObjectCallByData(NxParserData.ObjectBase ob);
		NxParserObjects.IParserObjectCall CreateObjectCall();
		NxParserObjects.IParserObjectCall CreateObjectCall(NxParserData.ObjectCall objectcall);
		NxParserObjects.IParserObjectCall CreateObjectCall(NxParserData.ObjectCall objectcall, NxParserObjects.IParserObjectBase goParent);
	}
}
