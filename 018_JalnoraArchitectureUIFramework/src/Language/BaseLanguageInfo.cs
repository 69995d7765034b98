using Jalnora.Architecture.Language.ITips;

using System.Windows.Forms;


namespace Jalnora.Architecture.UI.Framework.Language
{
    /// <summary>
    /// A class that represents a language-specific functionality when using base language functionality.
    /// </summary>
    public class BaseLanguageInfo : ILanguageInfo
    {
        /// <summary>
        /// Leaves ExpansionManager null, so snippet expansion is off until the public setter
        /// assigns one after construction.
        /// </summary>
        public BaseLanguageInfo(string name) : this(name, (IExpansionManager)null) { }
        /// <summary>
        /// Neither argument is checked: a null name or expansion manager is stored as given.
        /// </summary>
        public BaseLanguageInfo(string name, IExpansionManager expansionManager)
        {
            // Name has a private setter, so it is fixed for the instance's lifetime once set here.
            Name = name;
            // Unlike the other services, which stay null unless a derived class overrides them,
            // this one is plain state that callers may replace.
            ExpansionManager = expansionManager;
        }

        /// <summary>
        /// Gets the Language name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// This is the Language Colorizer associated to this language.
        /// </summary>
        public virtual IColorizer Colorizer { get { return null; } }

        /// <summary>
        /// This is used to pop-up an info-tip when doing a "mouse hover" over an editor.
        /// </summary>
        public virtual IInfoTipManager InfoTipManager { get { return null; } }

        /// <summary>
        /// This is the choice provider.
        /// </summary>
        public virtual IChoiceManager ChoiceManager { get { return null; } }

        /// <summary>
        /// Gets or sets the expansion manager.
        /// </summary>
        public IExpansionManager ExpansionManager { get; set; }

        /// <summary>
        /// Gets the language manager for IntelliTips popup behaviour.
        /// </summary>
        public virtual IInfoIntelliTipsManager ITipsManager { get { return null; } }

        /// <summary>
        /// Obtains a concrete <see cref="ILanguageConfigInitializer"/>.
        /// </summary>
        public virtual ILanguageConfigInitializer ConfigInitializer { get { return null; } }

        /// <summary>
        /// Gets the drag-drop manager.
        /// </summary>
        public virtual IDragDropManager DragDropManager { get { return null; } }

        /// <summary>
        /// Gets the language definitions manager.
        /// </summary>
        public virtual IDefinitionManager LanguageDefinitions { get { return null; } }
    }
}
