/*
 * A wizard page that fills itself with a DBObjectsSelector and finishes the step with the objects
 * chosen in it. FinishStep copies the selection and raises stepFinished with it as the only item
 * of the result list, or shows a warning when nothing is selected. Reload and ResetPage reload the
 * selector and set the FirstTimeLoadingObjectSelector flag on the shared DVGSystemClass instance.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Core.GX;
using Jalnora.ReverseEngineering.Controls;
using Jalnora.ReverseEngineering.Wizard;
using Jalnora.ReverseEngineering.Config.Logger;
using Jalnora.Packages.ReverseEngineering.Resources;

namespace Jalnora.ReverseEngineering
{
    public class WizardThirdPage : WizardPage
    {
        private DBObjectsSelector objectsSelector;
        private DBObjectCollection selectedObjects;

        public WizardThirdPage()
            : base()
        {
            this.InitializeObjectsSelector();
            this.bannerTitle = Messages.uisecpgtit2;
            this.bannerSubTitle = Messages.uisecpgstit2;
        }

        public override void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WizardThirdPage));
            this.SuspendLayout();
            this.Name = "WizardThirdPage";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        private void InitializeObjectsSelector()
        {
            objectsSelector = new DBObjectsSelector();
            objectsSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            objectsSelector.Location = new System.Drawing.Point(0, 0);
            objectsSelector.Name = "objectsSelector";
            this.Controls.Add(objectsSelector);
        }

        public override void DoStepFinished()
        {
            if (stepFinished != null)
            {
                ArrayList actionForFinish = new ArrayList();
                actionForFinish.Add(selectedObjects);
                stepFinished(this, new WizardPage.StepFinishedEventArgs(actionForFinish));
            }
        }

        public override void FinishStep()
        {
            selectedObjects = objectsSelector.SelectedObjects;
            // An empty selection keeps the wizard on this page, though the field still holds the
            // empty collection.
            if (selectedObjects.Count > 0)
            {
                DoStepFinished();
            }
            else
            {
                MessageBox.Show(this, Messages.uisecpgNoSelect, Messages.uiWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public override void Reload()
        {
            objectsSelector.Reload();
            // The flag is cleared only after the reload returns; ResetPage sets it back to true
            // after its own reload.
            DVGSystemClass.Instance.FirstTimeLoadingObjectSelector = false;
        }

        public override void ResetPage()
        {
            // Shared state is reset before the selector reloads, so the reload works from the
            // reset state.
            DVGSystemClass.Instance.ResetSituation();
            objectsSelector.Reload();            
            DVGSystemClass.Instance.FirstTimeLoadingObjectSelector = true;
        }
    }
}
