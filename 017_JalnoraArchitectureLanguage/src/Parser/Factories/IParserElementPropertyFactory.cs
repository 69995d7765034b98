using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates element property parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserElementPropertyFactory
	{
		IParserElementProperty CreateElementPropertyByData(ObjectBase ob);
		IParserElementProperty CreateElementProperty();
		IParserElementProperty CreateElementProperty(ElementProperty elementproperty);
		IParserElementProperty CreateElementProperty(ElementProperty elementproperty, IParserObjectBase goParent);
		IParserElementProperty CreateElementProperty(ObjectBase name, ObjectBase Oper, ObjectBase value);
	}
}
