/*
 * Defines tasks, run through the ITask interface, that set up integrated security storage for the
 * current knowledge base's target model. The abstract base gives defaults: no steps, no starting
 * message, and the currently open KB. The database creation task runs table creation, metadata
 * initialization and application registration in that order.
 */
using System;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Packages.GAM.Resources;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;

namespace Jalnora.Packages.GAM.UI
{
	abstract class GAMTask : ITask
	{
		#region ITask Members

		public abstract bool Run(ITaskFeedback listener);

		public abstract string Title { get;}

		public virtual bool UseSteps
        {
            get { return false; }
        }

		public virtual int TotalSteps
		{
			get { return 0; }
		}

		public virtual string StartingFeedbackMessage
		{
			get { return null; }
		}
		
		public virtual KnowledgeBase KB
		{
			get { return UIServices.KB.CurrentKB; }
		}
		#endregion
	}
	
	class CreateDBTask : GAMTask
	{
		#region ITask Members

		public override bool Run(ITaskFeedback listener)
		{
			// The && chain stops at the first step that returns false, so a failed table creation
			// skips metadata and registration, and that false is the task's result.
			return BLServices.IntegratedSecurity.CreateTables(UIServices.KB.CurrentModel.Environment.TargetModel) && 
				new InitializeMetadataTask().Run(listener) &&
					new RegisterApplicationsTask().Run(listener);
		}

		public override string Title
		{
			get { return Messages.FeedbackCreatingTables; }
		}

		#endregion
	}
	
	class InitializeMetadataTask : GAMTask
	{
		#region ITask Members

		public override bool Run(ITaskFeedback listener)
		{
			return BLServices.IntegratedSecurity.InitializeMetadata(UIServices.KB.CurrentModel.Environment.TargetModel);
		}

		public override string Title
		{
			get { return Messages.FeedbackInitializingMetadata; }
		}
		#endregion
	}
}
