using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Parser;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// A part whose source the language engine parses and validates (procedure, events, rules).
	/// </summary>
	public interface IParseablePart
	{
		bool ExecParseValidation(IParserEngine engine, ParserInfo settings, OutputMessages output);
	}
}
