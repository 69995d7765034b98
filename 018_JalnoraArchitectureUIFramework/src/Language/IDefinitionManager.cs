/*
 * Adds dynamic definitions into a given language syntax.
 */
using Jalnora.Architecture.Language.Intellisense;

namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface IDefinitionManager
    {
        void AddDynamicDefinitions(ILanguageSyntax languageSyntax);
    }
}
