using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates property parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserPropertyFactory
	{
		Property CreatePropertyData();
		IParserProperty CreatePropertyByData(ObjectBase ob);
		IParserProperty CreateProperty();
		IParserProperty CreateProperty(Property property);
		IParserProperty CreateProperty(Property property, IParserObjectBase goParent);
	}
}
