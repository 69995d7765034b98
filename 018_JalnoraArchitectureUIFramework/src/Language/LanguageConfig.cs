/*
 * Combines the six per-language setting groups into one XML-serializable config that clones
 * itself, and declares an initializer with one method per group.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface ILanguageConfig : IBasicLanguageConfig,
                                       IForceInNewLineConfig,
                                       IIndentAmountModifierConfig,
                                       IOutliningConfig,
                                       IAutoReplaceWordConfig,
                                       IHighlightingStyleConfig,
                                       IXmlSerializable
    {
        /// <summary>
        /// Returns ILanguageConfig directly rather than object.
        /// </summary>
        ILanguageConfig Clone();
    }

    /// <summary>
    /// Each method takes the config through its group's narrower interface, so one ILanguageConfig
    /// can be passed to all six.
    /// </summary>
    public interface ILanguageConfigInitializer
    {
        void InitializeBasicConfig(IBasicLanguageConfig basicConfig);
        void InitializeForceInNewLine(IForceInNewLineConfig forceInNewLineConfig);
        void InitializeIndentAmountModifier(IIndentAmountModifierConfig indentAmountModifierConfig);
        void InitializeOutlining(IOutliningConfig outliningConfig);
        void InitializeAutoReplaceWord(IAutoReplaceWordConfig autoReplaceWordConfig);
        void InitializeHighlightingStyle(IHighlightingStyleConfig highlightingStyleConfig);
    }
}
