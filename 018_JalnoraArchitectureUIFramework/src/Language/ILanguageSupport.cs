/*
 * Exposes the language info of an object that supports a language.
 */
namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface ILanguageSupport
    {
        ILanguageInfo LanguageInfo { get; }
    }
}
