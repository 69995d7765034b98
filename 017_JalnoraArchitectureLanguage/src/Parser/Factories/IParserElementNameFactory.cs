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
		NxParserData.ElementName CreateElementNameData();
		NxParserObjects.IParserElementName CreateElementNameByData(NxParserData.ObjectBase ob);
		NxParserObjects.IParserElementName CreateElementName();
		NxParserObjects.IParserElementName CreateElementName(NxParserData.ElementName elementname);
		NxParserObjects.IParserElementName CreateElementName(NxParserData.ElementName elementname, NxParserObjects.IParserObjectBase goParent);
		NxParserObjects.IParserElementName CreateElementName(NxParserData.ObjectBase dynamicsymbol, NxParserData.ObjectBase name);
	}
}
