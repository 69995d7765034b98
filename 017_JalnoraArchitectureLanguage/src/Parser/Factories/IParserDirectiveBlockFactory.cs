using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates directive block parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserDirectiveBlockFactory
	{
		DirectiveBlock CreateDirectiveBlockData();
		IParserDirectiveBlock CreateDirectiveBlockByData(ObjectBase ob);
		IParserDirectiveBlock CreateDirectiveBlock();
		IParserDirectiveBlock CreateDirectiveBlock(DirectiveBlock directiveblock);
		IParserDirectiveBlock CreateDirectiveBlock(DirectiveBlock directiveblock, IParserObjectBase goParent);
		IParserDirectiveBlock CreateDirectiveBlock(ObjectBaseCollection directives, ObjectBase openblock, ObjectBaseCollection content, ObjectBase closeblock);
	}
}
