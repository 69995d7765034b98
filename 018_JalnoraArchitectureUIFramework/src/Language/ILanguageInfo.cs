/*
 * Gathers a named language's services: colorizer, info tips, choices, expansions, intellitips,
 * config initializer, drag and drop and definitions.
 */
namespace Jalnora.Architecture.UI.Framework.Language
{

    public interface ILanguageInfo
    {
        string Name { get; }

        IColorizer Colorizer { get; }
        IInfoTipManager InfoTipManager { get; }
        IChoiceManager ChoiceManager { get; }
        /// <summary>
        /// ExpansionManager is the only member here that can be set.
        /// </summary>
        IExpansionManager ExpansionManager { get; set; }
        IInfoIntelliTipsManager ITipsManager { get; }
        ILanguageConfigInitializer ConfigInitializer { get; }
        IDragDropManager DragDropManager { get; }
        IDefinitionManager LanguageDefinitions { get; }
    }
}
