using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates reserved word parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserReservedWordFactory
	{
		ReservedWord CreateReservedWordData();
		IParserReservedWord CreateReservedWordByData(ObjectBase ob);
		IParserReservedWord CreateReservedWord();
		IParserReservedWord CreateReservedWord(ReservedWord reservedword);
		IParserReservedWord CreateReservedWord(ReservedWord reservedword, IParserObjectBase goParent);
	}
}
