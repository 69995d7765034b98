using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates element simple parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserElementSimpleFactory
	{
		IParserElementSimple CreateElementSimpleByData(ObjectBase ob);
		IParserElementSimple CreateElementSimple();
		IParserElementSimple CreateElementSimple(ElementSimple elementsimple);
		IParserElementSimple CreateElementSimple(ElementSimple elementsimple, IParserObjectBase goParent);
		IParserElementSimple CreateElementSimple(ObjectBase name, ObjectBase assignoperator, ObjectBaseCollection value, ObjectBaseCollection conditions);
	}
}
