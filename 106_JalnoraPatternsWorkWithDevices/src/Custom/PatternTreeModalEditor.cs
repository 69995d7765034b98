/*
 * A modal dialog for editing a pattern element tree, with the tree editor on the left and a
 * property grid on the right that shows whatever the tree selects. The constructor hooks up the
 * selection callback, restores the saved layout, loads the tree, and then creates a command
 * manager over the root element's instance. Commands run through Exec are wrapped in a macro.
 * After each command the tree is refreshed and cached resolvers are invalidated. Closing releases
 * the manager and saves the layout.
 */
using System;
using System.Windows.Forms;
using Jalnora.Patterns.WorkWithDevices.Editor;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Common.Helpers;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Controls.Commands;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.UI.Editor;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
    public partial class PatternTreeModalEditor : Form, ICommandTarget
    {
        /// <summary>
        /// Settings section that holds both the window position and the "Split" splitter distance.
        /// </summary>
        private const string SECTION_NAME = "WorkWithDevices.PatternTreeModalEditor";
        private InstanceEditorCommandManager<PatternTreeModalEditor> m_CommandManager;

        public PatternTreeModalEditor(string propertyName, IPatternElementFactory factory, ITreeDescriptor treeDescriptor)
        {
            InitializeComponent();
            treeEditor1.SetUpdateSelectionMethod(new PatternTreeEditor.UpdateSelectionDelegate(UpdateSelection));
            this.Text = propertyName;
            RestorePosition();

            treeEditor1.LoadTree(factory, treeDescriptor);

            m_CommandManager = new InstanceEditorCommandManager<PatternTreeModalEditor>(this);
            m_CommandManager.AfterCommand += new EventHandler<Jalnora.Common.Events.EventArgs<PatternInstanceElement>>(CommandManager_AfterCommand);
            // AfterCommand is subscribed before Initialize, so any command event raised after
            // setup reaches the handler.
            m_CommandManager.Initialize(treeDescriptor.TreeRootElement.Instance);
        }

        private void CommandManager_AfterCommand(object sender, Jalnora.Common.Events.EventArgs<PatternInstanceElement> e)
        {
            treeEditor1.UpdateControl();
			// Clears cached resolvers for the root's attributes, so later resolutions are not
			// served from values cached before the command.
			Jalnora.Common.Properties.ResolversCache.Instance.InvalidateCache(treeEditor1.RootElement.Attributes);
        }

        private void UpdateSelection(object item)
        {
            this.propertyGrid1.SelectedObject = item;
        }

        private void StorePosition()
        {
            ConfigurationHelper.SetUserSettingPosition(SECTION_NAME, this);
            ConfigurationHelper.SetUserSetting(SECTION_NAME, "Split", this.splitContainer1.SplitterDistance);
        }

        private void RestorePosition()
        {
            ConfigurationHelper.GetUserSettingPosition(SECTION_NAME, this);

            // Falls back to a splitter distance of 100 when no "Split" setting is stored.
            splitContainer1.SplitterDistance = ConfigurationHelper.GetUserSetting(SECTION_NAME, "Split", 100);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            m_CommandManager.Release();

            StorePosition();

            base.OnClosing(e);
        }

        #region ICommandTarget Members

        public bool Exec(CommandKey cmdKey, Jalnora.Common.Framework.Commands.CommandData cmdData)
        {
            // Everything the tree editor does in one Exec is grouped into a single macro. The
            // finally block keeps Begin and End balanced even if Exec throws.
            m_CommandManager.BeginMacroCommand(string.Empty);
            try
            {
                return treeEditor1.Exec(cmdKey, cmdData);
            }
            finally
            {
                m_CommandManager.EndMacroCommand();
            }
        }

        public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
        {
            // A state query changes nothing, so it is delegated without opening a macro.
            return treeEditor1.QueryState(cmdKey, cmdData, ref status);
        }

        #endregion
    }
}
