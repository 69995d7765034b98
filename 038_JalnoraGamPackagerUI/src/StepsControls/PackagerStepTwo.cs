/*
 * A wizard page that shows the applications in GlobalConfiguration.Config as a checked list and
 * writes the user's choices back. The list is filled once, at construction, with each row ticked
 * from its SelectedToExport flag. UpdateGlobalConfiguration copies every row's tick back by Guid,
 * so the configuration's applications must be loaded before this page is created.
 */
using System.Windows.Forms;
using Jalnora.Gam.Packager.UI.Resources;

namespace Jalnora.Gam.Packager.UI.StepsControls
{
    /// <summary>
    /// The wizard's applications page (custom export): the repository's applications that
    /// ManagerUI loaded, each checked when it is to be exported.
    /// </summary>
    public partial class PackagerStepTwo : UserControl, IStepControl
    {
        public PackagerStepTwo()
        {
            InitializeComponent();
            MyInitializeComponent();
        }

        #region publics

        public string Title
        {
            get { return Strings.STEP_TWO_TITLE; }
        }

        public string Description
        {
            get { return Strings.STEP_TWO_DESC; }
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
            // Rows keep the order and objects they were added with, so item i is the App object
            // itself and GetItemChecked(i) is its current tick.
            for (int i = 0; i < ChkLstApplications.Items.Count; i++)
            {
                GlobalConfiguration.App app = (GlobalConfiguration.App)ChkLstApplications.Items[i];
                GlobalConfiguration.Config.UpdateApp(app.Guid, ChkLstApplications.GetItemChecked(i));
            }
        }

        #endregion

        private void MyInitializeComponent()
        {
            LblApplications.Text = Strings.SELECT_APPS;
            foreach (GlobalConfiguration.App app in GlobalConfiguration.Config.Applications)
                ChkLstApplications.Items.Add(app, app.SelectedToExport);
        }
    }
}
