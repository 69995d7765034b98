/*
 * Holds the diagram package's user options as one shared instance, registered under a "Diagrams"
 * configuration category with a localized display name. ShowDescriptions reads and writes the user
 * setting stored under "Descriptions", which is false when unset.
 */
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Localization;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parts.SD;
using Jalnora.Common.Helpers;

namespace Jalnora.Packages.Diagram
{
    internal class ConfigurationOptions
    {
        private const string SHOW_DESCRIPTIONS = "Descriptions";
        /// <summary>
        /// This field must stay above m_Category, because static initializers run in textual order;
        /// reversed, the category would receive null.
        /// </summary>
        private static readonly ConfigurationOptions m_Options = new ConfigurationOptions();
        private static readonly ConfigurationCategory m_Category = new ConfigurationCategory("Diagrams", Messages.CategoryDiagrams, m_Options);

        public static ConfigurationCategory Category
        {
            get { return m_Category; }
        }
        public static ConfigurationOptions Options
        {
            get { return m_Options; }
        }

        [LocalizedDisplayName(typeof(Messages), "ShowDescriptionsName")]
        [LocalizedDescription(typeof(Messages), "ShowDescriptionsDesc")]
        public bool ShowDescriptions
        {
            get { return ConfigurationHelper.GetUserSetting(SHOW_DESCRIPTIONS, false); }
            set { ConfigurationHelper.SetUserSetting(SHOW_DESCRIPTIONS, value); }
        }
    }
}
