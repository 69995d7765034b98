/*
 * Creates word-command parse nodes from nothing, from WordCommand data, or from that data with a
 * parent parser object; CreateWordCommandData returns only the data part.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	public interface IParserWordCommandFactory
	{
		WordCommand CreateWordCommandData();
		IParserWordCommand CreateWordCommandByData(ObjectBase ob);
		IParserWordCommand CreateWordCommand();
		IParserWordCommand CreateWordCommand(WordCommand wordcommand);
		IParserWordCommand CreateWordCommand(WordCommand wordcommand, IParserObjectBase goParent);
	}
}
