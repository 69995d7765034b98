using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates element name parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserElementNameFactory
	{
		ElementName CreateElementNameData();
		IParserElementName CreateElementNameByData(ObjectBase ob);
		IParserElementName CreateElementName();
		IParserElementName CreateElementName(ElementName elementname);
		IParserElementName CreateElementName(ElementName elementname, IParserObjectBase goParent);
		IParserElementName CreateElementName(ObjectBase dynamicsymbol, ObjectBase name);
	}
}
