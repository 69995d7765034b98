using System;
using System.Windows.Forms;
using Jalnora.Gam.Packager.UI.Resources;

namespace Jalnora.Gam.Packager.UI
{
    /// <summary>
    /// The packager wizard: shows the steps ManagerUI builds (NextStep / PrevStep) one at a time,
    /// with the step's title and description in the header and its buttons as the step allows.
    /// </summary>
    internal partial class MainWindow : Form
    {
        private IStepControl _CurrentStep;

        public MainWindow()
        {
            InitializeComponent();
            this.Text = Strings.GAM_DETAIL_NAME;
            this.BtnPrev.Text = Strings.PREV;
            this.BtnCancel.Text = Strings.CANCEL;
        }

        internal IStepControl CurrentStep
        {
            get { return _CurrentStep; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Application.Idle += Application_Idle;
            ShowStep(ManagerUI.Manager.NextStep());
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Application.Idle -= Application_Idle;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// The step's control takes the page's place in the window, so a step that disables its
        /// parent disables the whole wizard.
        /// </summary>
        private void ShowStep(IStepControl step)
        {
            if (step == null)
                return;

            if (_CurrentStep != null)
            {
                this.Controls.Remove(_CurrentStep.StepUI);
                _CurrentStep.StepUI.Dispose();
            }

            _CurrentStep = step;
            UserControl stepUI = step.StepUI;
            stepUI.Location = PnlPage.Location;
            stepUI.Size = PnlPage.Size;
            this.Controls.Add(stepUI);
            stepUI.BringToFront();

            LblStep.Text = String.Format("{0}: {1}", step.Step, step.Title);
            LblStepDsc.Text = step.Description;
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            if (_CurrentStep == null)
                return;

            // The last step (the export) allows neither moving nor cancelling: its button closes the wizard.
            bool lastStep = !_CurrentStep.HasNext && !_CurrentStep.HasPrev && !_CurrentStep.AllowCancel;
            BtnNext.Enabled = _CurrentStep.HasNext;
            BtnNext.Text = String.IsNullOrEmpty(_CurrentStep.NextAction) ? Strings.NEXT : _CurrentStep.NextAction;
            BtnPrev.Enabled = _CurrentStep.HasPrev;
            BtnCancel.Enabled = _CurrentStep.AllowCancel || lastStep;
            BtnCancel.Text = lastStep ? Strings.FINISH : Strings.CANCEL;
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            _CurrentStep.UpdateGlobalConfiguration();
            ShowStep(ManagerUI.Manager.NextStep());
        }

        private void BtnPrev_Click(object sender, EventArgs e)
        {
            _CurrentStep.UpdateGlobalConfiguration();
            ShowStep(ManagerUI.Manager.PrevStep());
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            ManagerUI.Manager.CancelPackage();
            this.Close();
        }
    }
}
