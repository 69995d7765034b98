/*
 * First wizard step, where the user chooses between a full and a custom export. The radio buttons
 * are set from GlobalConfiguration.Config.ExportType at construction. The choice is written back
 * only when UpdateGlobalConfiguration is called.
 */
using Jalnora.Gam.Packager.UI.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Gam.Helpers;

namespace Jalnora.Gam.Packager.UI.StepsControls
{
    public partial class PackagerStepOne : UserControl, IStepControl
    {
        public PackagerStepOne()
        {
            InitializeComponent();
            MyInitializeComponent();
        }

        #region publics
        public string Title
        {
            get { return Strings.STEP_ONE_TITLE; }
        }
        public string Description
        {
            get { return Strings.STEP_ONE_DESC; }
        }

        public bool HasNext
        {
            get { return true; }
        }
        public bool HasPrev
        {
            get { return true; }
        }
        public bool AllowCancel
        {
            get { return true; }
        }

        public string NextAction
        {
            get { return string.Empty; }
        }

        public int Step
        {
            get;
            set;
        }

        public UserControl StepUI
        {
            get { return this; }
        }

        public void UpdateGlobalConfiguration()
        {
            // Any state other than the full button being checked counts as Custom, so the custom
            // button itself is never read.
            GlobalConfiguration.Config.ExportType = (RdBtnFullExport.Checked) ? GlobalConfiguration.ExportTypes.Full : GlobalConfiguration.ExportTypes.Custom;
        }
        #endregion

        /// <summary>
        /// Both Checked values come from the configuration, which overrides the designer default of
        /// Full being checked.
        /// </summary>
        private void MyInitializeComponent()
        {
            RdBtnCustomExport.Text = Strings.CUSTOM_OPTION;
            RdBtnFullExport.Text = Strings.FULL_OPTION;
            RdBtnFullExport.Checked = GlobalConfiguration.Config.ExportType == GlobalConfiguration.ExportTypes.Full;
            RdBtnCustomExport.Checked = GlobalConfiguration.Config.ExportType == GlobalConfiguration.ExportTypes.Custom;
        }
    }
}
