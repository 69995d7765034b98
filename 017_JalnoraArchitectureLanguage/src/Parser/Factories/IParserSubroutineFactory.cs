/*
 * Defines how subroutine parse nodes are built, keeping the plain Subroutine data apart from the
 * IParserSubroutine object that wraps it.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	public interface IParserSubroutineFactory
	{
		Subroutine CreateSubroutineData();
		/// <summary>
		/// Takes data typed only as ObjectBase, so the caller does not need the concrete Subroutine
		/// type.
		/// </summary>
		IParserSubroutine CreateSubroutineByData(ObjectBase ob);
		IParserSubroutine CreateSubroutine();
		IParserSubroutine CreateSubroutine(Subroutine subroutine);
		IParserSubroutine CreateSubroutine(Subroutine subroutine, IParserObjectBase goParent);
	}
}
