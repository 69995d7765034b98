/*
 * Reads message texts of a panel element and their translation for a given language id.
 */
using Jalnora.Packages.Patterns.Objects;
using System.Collections.Generic;
namespace Jalnora.Packages.Patterns.Engine
{
	public interface ITranslationResolver
	{
		IEnumerable<string> GetTexts(PatternInstanceElement panelElement, string messageText);
		string GetTransationFor(PatternInstanceElement panelElement, int languageId, string messageText);
	}
}
