/*
 * Exposes the colorizer's configuration file as a string.
 */
using Jalnora.Architecture.Language;

namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface IColorizer
    {
        string ConfigurationFile { get; }
    }
}
