using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates element property name parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserElementPropertyNameFactory
	{
		IParserElementPropertyName CreateElementPropertyNameByData(ObjectBase ob);
		IParserElementPropertyName CreateElementPropertyName();
		IParserElementPropertyName CreateElementPropertyName(ElementPropertyName elementpropertyname);
		IParserElementPropertyName CreateElementPropertyName(ElementPropertyName elementpropertyname, IParserObjectBase goParent);
	}
}
