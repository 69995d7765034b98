using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates prefix parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserPrefixFactory
	{
		Prefix CreatePrefixData();
		IParserPrefix CreatePrefixByData(ObjectBase ob);
		IParserPrefix CreatePrefix();
		IParserPrefix CreatePrefix(Prefix prefix);
		IParserPrefix CreatePrefix(Prefix prefix, IParserObjectBase goParent);
	}
}
