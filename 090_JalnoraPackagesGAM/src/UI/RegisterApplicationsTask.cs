/*
 * Runs application registration through the integrated security service as a GAMTask, against the
 * target model of the current model's environment.
 */
using System;
using Jalnora.Architecture.UI.Framework.Services;
using System.Windows.Forms;
using Jalnora.Packages.GAM.Resources;
using Jalnora.Architecture.BL.Framework.Services;

namespace Jalnora.Packages.GAM.UI
{
	class RegisterApplicationsTask : GAMTask
	{
        public override string Title
        {
            get { return Messages.FeedbackRegisteringApplications; }
        }

		public override bool Run(ITaskFeedback listener)
		{
            // The registration call's boolean result becomes the task's outcome.
            return BLServices.IntegratedSecurity.RegisterApplications(UIServices.KB.CurrentModel.Environment.TargetModel);
		}
    }
}
