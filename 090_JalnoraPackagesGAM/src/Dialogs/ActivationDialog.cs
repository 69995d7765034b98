/*
 * Shows a form where the user confirms, updates or edits integrated security settings: whether to
 * include web administration, whether to include SD samples, and how samples get updated. The
 * constructor shapes the layout for the chosen Mode. Load fills the combo from m_Options and reads
 * the current values from SecurityInfo, which is loaded lazily from the current model. The
 * checkbox and combo handlers keep the two kinds of input consistent under the SynchroOptions
 * guard. Install writes the choices back and saves them only when the entity is dirty; Repair sets
 * ForceInstallation and then takes the same path.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Packages.GAM.Resources;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.UI.Framework.UIElements;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Composite;
using Jalnora.Architecture.BL.Framework.Model;
using Jalnora.Core.UI.Services;
using Jalnora.Core.UI.Help;

namespace Jalnora.Packages.GAM.Dialogs
{
    public partial class ActivationDialog : Form
    {
        /// <summary>
        /// Decides which layout rows and texts the constructor shows, and which buttons Load
        /// relabels or hides.
        /// </summary>
        public enum Mode
        {
            Installation,
            Prompt,
            Edit
        }

        private SecurityInfoEntity m_Entity;

        public ActivationDialog() : this (Mode.Installation)
        {
        }

        /// <summary>
        /// Holds one UpdateOption instance per option, and those same instances go into the combo,
        /// so reference comparisons against SelectedItem work. It is filled only in Load, so
        /// lookups before Load fail.
        /// </summary>
        Dictionary<SecurityInfoEntity.UpdateSampleOptions, UpdateOption> m_Options = new Dictionary<SecurityInfoEntity.UpdateSampleOptions, UpdateOption>();

        /// <summary>
        /// Layout changes come after InitializeComponent because the controls exist only from then
        /// on. A hidden row is also set to absolute height 0 so the table does not keep empty space
        /// for it.
        /// </summary>
        public ActivationDialog(Mode dlgMode)
        {
            DialogMode = dlgMode;
            InitializeComponent();
            switch(dlgMode)
            {
                case Mode.Edit:
                    grpVersions.Visible = false;
                    tblLayout.RowStyles[1].SizeType = SizeType.Absolute;
                    tblLayout.RowStyles[1].Height = 0;
                    this.Text = Messages.UIGAMEditTitle;
                    lblWelcome.Text = Messages.AskEditIntegratedSecuritySettings;
                    lblActions.Text = Messages.UIEditActions;
                    break;
                case Mode.Installation:
                    grpVersions.Visible = false;
                    tblLayout.RowStyles[1].SizeType = SizeType.Absolute;
                    tblLayout.RowStyles[1].Height = 0;
                    lblWelcome.Text = Messages.AskConfirmEnableIntegratedSecurity;
                    lblActions.Text = Messages.UIInstallationActions;
                    break;
                case Mode.Prompt:
                    lblActions.Visible = false;
                    tblLayout.RowStyles[3].SizeType = SizeType.Absolute;
                    tblLayout.RowStyles[3].Height = 0;
                    this.Text = Messages.UIGAMUpdateTitle;
                    lblWelcome.Text = Messages.AskUpdateIntegratedSecuritySettings;                    
                    break;
            }
            // Reading the installed state already triggers the lazy load of SecurityInfo while the
            // dialog is being built.
            if (DialogMode != Mode.Prompt && IsGAMInstalled())
                lblActions.Text += Environment.NewLine + Messages.UIRepairAction;
        }

        Mode DialogMode
        {
            get;set;
        }

        /// <summary>
        /// Write-only: it only fills the label, which is seen only in Prompt mode because the
        /// versions group is hidden in the other modes.
        /// </summary>
        public string KBVersion
        {
            set
            {
                lblKBVersionNumber.Text = value;
            }
        }

        public string LibraryVersion
        {
            set
            {
                lblLibVersionNumber.Text = value;
            }
        }

        /// <summary>
        /// Set only by the Repair button; the caller reads it after the dialog closes.
        /// </summary>
        internal bool ForceInstallation
        {
            get;set;
        }

        /// <summary>
        /// The first get loads the entity for the current model and caches it; a caller can assign
        /// an entity beforehand to skip that load.
        /// </summary>
        internal SecurityInfoEntity SecurityInfo
        {
            get
            {
                if (m_Entity == null)
                {
                    SecurityInfo = SecurityInfoEntity.GetInstance(UIServices.KB.CurrentModel);
                }

                return m_Entity;
            }
            set { m_Entity = value; }
        }
        /// <summary>
        /// Becomes true only when Install actually saved changed settings.
        /// </summary>
        internal bool MustReloadSettings
        {
            get;set;
        }

        private void ActivationDialog_Load(object sender, EventArgs e)
        {
            bool installed = IsGAMInstalled();

            btnRepair.Visible = installed;

            this.m_Options.Add(SecurityInfoEntity.UpdateSampleOptions.Never, new UpdateOption(Messages.OptionNeverUpdate, SecurityInfoEntity.UpdateSampleOptions.Never));
            this.m_Options.Add(SecurityInfoEntity.UpdateSampleOptions.Always, new UpdateOption(Messages.OptionAlwaysUpdate, SecurityInfoEntity.UpdateSampleOptions.Always));
            this.m_Options.Add(SecurityInfoEntity.UpdateSampleOptions.Prompt, new UpdateOption(Messages.OptionPromptUpdate, SecurityInfoEntity.UpdateSampleOptions.Prompt));            
            
            // Sets the display order (Always, Prompt, Never), which differs from the order the
            // entries were added to the dictionary.
            cboxUpdateOptions.Items.Add(m_Options[SecurityInfoEntity.UpdateSampleOptions.Always]);
            cboxUpdateOptions.Items.Add(m_Options[SecurityInfoEntity.UpdateSampleOptions.Prompt]);
            cboxUpdateOptions.Items.Add(m_Options[SecurityInfoEntity.UpdateSampleOptions.Never]);
            
            // Looks up the stored option; a value outside the three dictionary keys would make the
            // indexer throw KeyNotFoundException.
            cboxUpdateOptions.SelectedItem = m_Options[SecurityInfo.UpdateSamples];
            // For a fresh install, web administration starts checked whatever the entity holds.
            chkWebAdministration.Checked = installed ? SecurityInfo.IncludeWebAdministrator : true;

            bool hasSD;
            // If the helper returns false, the SD option is cleared and disabled; otherwise a
            // fresh install uses hasSD as the default and an installed one keeps its stored value.
            if (GeneratorHelper.HasSDGenerator(
               UIServices.KB.WorkingEnvironment.TargetModel, out hasSD))
            {
                chkSDSamples.Checked = installed ? SecurityInfo.IncludeSDSamples : hasSD;
            }
            else
            {
                chkSDSamples.Checked = false;
                chkSDSamples.Enabled = false;
            }

            // Runs after both checkboxes are set; for example, stored Always with both boxes
            // unchecked ends up showing Never.
            UpdateCombo();
            switch (DialogMode)
            {
                case Mode.Prompt:
                    // In Prompt mode only the continue button is left, so the user cannot cancel
                    // or repair.
                    btnCancel.Visible = btnRepair.Visible = false;
                    btnInstall.Text = Messages.UIContinue;
                    break;
                case Mode.Edit:
                    btnInstall.Text = Messages.UIUpdate;
                    break;
                default:
                    break;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnInstall_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;            
            SecurityInfo.IncludeWebAdministrator = chkWebAdministration.Checked;
            SecurityInfo.IncludeSDSamples = chkSDSamples.Checked;
            // The cast holds because the combo is a DropDownList filled only with UpdateOption
            // items.
            SecurityInfo.UpdateSamples  = ((UpdateOption)cboxUpdateOptions.SelectedItem).Value;
            
            // Saves only when the entity reports changes, and MustReloadSettings tells the caller
            // to reload.
            if (SecurityInfo.Dirty)
            {
                SecurityInfo.Save();
                MustReloadSettings = true;
            }
            Close();
        }

        private void btnRepair_Click(object sender, EventArgs e)
        {
            // The flag is set before the install handler is reused, so the same values are saved
            // and the caller can tell a repair from an install.
            ForceInstallation = true;
            btnInstall_Click(sender, e);
        }

        private void chkWebAdministration_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCombo();
        }

        private void chkSDSamples_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCombo();
        }

        class UpdateOption
        {
            public UpdateOption(string description, SecurityInfoEntity.UpdateSampleOptions option)
            {
                Description = description;
                Value = option;
            }
            public string Description { get; set; }

            public SecurityInfoEntity.UpdateSampleOptions Value { get; set; }
            /// <summary>
            /// The combo shows the localized description through this override.
            /// </summary>
            public override string ToString()
            {
                return Description;
            }
        }

        /// <summary>
        /// A re-entrancy guard: while it is true, the combo handler and UpdateCombo do nothing, so
        /// changes made in code do not bounce between the controls.
        /// </summary>
        bool SynchroOptions
        {
            get;set;
        }
        private void cboxUpdateOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!SynchroOptions)
            {
                // Choosing Never clears both checkboxes; the guard stops their CheckedChanged
                // handlers from reselecting an option. Other choices leave the checkboxes as they
                // are.
                if (cboxUpdateOptions.SelectedItem == m_Options[SecurityInfoEntity.UpdateSampleOptions.Never])
                {
                    SynchroOptions = true;
                    chkSDSamples.Checked = false;
                    chkWebAdministration.Checked = false;
                    SynchroOptions = false;
                }
            }
        }
        private bool IsGAMInstalled()
        {
            // A null or empty Version counts as not installed.
            return !string.IsNullOrEmpty(this.SecurityInfo.Version);
        }

        private void UpdateCombo()
        {
            if (!SynchroOptions)
            {
                SynchroOptions = true;
                try
                {
                    // With both boxes unchecked the combo shows Never; otherwise it goes back to
                    // the stored option, not to the user's last pick. For example, stored Prompt,
                    // then uncheck both gives Never, then recheck one gives Prompt again.
                    if (!chkWebAdministration.Checked && !chkSDSamples.Checked)
                    {
                        cboxUpdateOptions.SelectedItem = m_Options[SecurityInfoEntity.UpdateSampleOptions.Never];
                    }
                    else
                    {
                        cboxUpdateOptions.SelectedItem = m_Options[SecurityInfo.UpdateSamples];
                    }
                }
                finally
                {
                    // Cleared in finally so that an exception cannot leave the controls stuck in
                    // guarded mode.
                    SynchroOptions = false;
                }
            }
        }

        private void ActivationDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            HelpService helpService = UIServices.Help as HelpService;
            // The keyword is added only for this one help call and removed right after it.
            helpService.AddKeyword("GAM Activation Dialog");
            HelpManager.Provider.Help();
            helpService.RemoveKeyword("GAM Activation Dialog");
            // Cancelling keeps the form from entering its default help-cursor mode after help has
            // been shown.
            e.Cancel = true;
        }
    }
}
