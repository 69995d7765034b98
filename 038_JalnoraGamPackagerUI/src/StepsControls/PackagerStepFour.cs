/*
 * Summary step shown before the export. At construction it reads GlobalConfiguration once and
 * lists the enabled export actions, the target file path and the chosen applications in disabled
 * list boxes. Its next action reads as the export text, and UpdateGlobalConfiguration writes
 * nothing back.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Gam.Helpers;
using Jalnora.Gam.Packager.UI.Resources;

namespace Jalnora.Gam.Packager.UI.StepsControls
{
    public partial class PackagerStepFour : UserControl, IStepControl
    {
        public PackagerStepFour()
        {
            InitializeComponent();
            MyInitializeComponent();
        }

        #region publics

        public string Title
        {
            get { return Strings.STEP_FOUR_TITLE; }
        }

        public string Description
        {
            get { return Strings.STEP_FOUR_DESC; }
        }


        public bool HasNext
        {
            get { return true; }
        }

        public bool HasPrev
        {
            get { return true; }
        }

        public string NextAction
        {
            get { return Strings.EXPORT; }
        }

        public bool AllowCancel
        {
            get { return true; }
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

        }

        #endregion

        /// <summary>
        /// Each flag adds its action only when set, so with all four flags off the action list
        /// stays empty.
        /// </summary>
        private void MyInitializeComponent()
        {
            LblAppsToExport.Text = Strings.APPS_TO_EXPORT;
            LblFilePath.Text = Strings.SAVE_RESULT;
            LblToExport.Text = Strings.ACTIONS_TODO;

            if (GlobalConfiguration.Config.ExportRepository)
                LstToDoActions.Items.Add(Strings.EXP_REP_CONF_ACT);
            if (GlobalConfiguration.Config.ExportSecurityPolicies)
                LstToDoActions.Items.Add(Strings.EXP_SEC_POL_ACT);
            if (GlobalConfiguration.Config.ExportUsers)
                LstToDoActions.Items.Add(Strings.EXP_USERS_ACT);
            if (GlobalConfiguration.Config.ExportRoles)
                LstToDoActions.Items.Add(Strings.EXP_ROLES_ACT);

            LstExportFilePath.Items.Add(GlobalConfiguration.Config.ExportFilePath);

            GlobalConfiguration.Config.Applications.ForEach(delegate(GlobalConfiguration.App app)
            {
                LstAppsToExport.Items.Add(app);
            });
        }
    }
}
