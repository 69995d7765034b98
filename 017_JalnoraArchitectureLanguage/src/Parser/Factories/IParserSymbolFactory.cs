/*
 * Creates symbol parse nodes: either the bare Symbol data, or an IParserSymbol built fresh, from
 * existing data, or from data plus a parent node.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	public interface IParserSymbolFactory
	{
		Symbol CreateSymbolData();
		IParserSymbol CreateSymbolByData(ObjectBase ob);
		IParserSymbol CreateSymbol();
		IParserSymbol CreateSymbol(Symbol symbol);
        IParserSymbol CreateSymbol(Symbol symbol, IParserObjectBase goParent);
	}
}
