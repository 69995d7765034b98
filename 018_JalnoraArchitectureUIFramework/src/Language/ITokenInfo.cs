/*
 * Cloneable pair of a token key and its text.
 */
namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface ITokenInfo : System.ICloneable
    {
        string TokenKey { get; }
        string TokenText { get; }
    }
}
