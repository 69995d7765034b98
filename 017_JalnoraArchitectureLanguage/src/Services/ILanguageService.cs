/*
 * Entry point that builds a parser engine and, for a given KBModel, a language manager.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Architecture.Language.Services
{
	public interface ILanguageService
	{
		IParserEngine CreateEngine();
		ILanguageManager CreateManager (KBModel model);
	}
}
