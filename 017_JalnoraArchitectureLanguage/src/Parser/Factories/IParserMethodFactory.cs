using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates method parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserMethodFactory
	{
		Method CreateMethodData();
		IParserMethod CreateMethodByData(ObjectBase ob);
		IParserMethod CreateMethod();
		IParserMethod CreateMethod(Method method);
		IParserMethod CreateMethod(Method method, IParserObjectBase goParent);
	}
}
