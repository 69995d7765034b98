using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates directive parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserDirectiveFactory
	{
		Directive CreateDirectiveData();
		IParserDirective CreateDirectiveByData(ObjectBase ob);
		IParserDirective CreateDirective();
		IParserDirective CreateDirective(Directive directive);
		IParserDirective CreateDirective(Directive directive, IParserObjectBase goParent);
	}
}
