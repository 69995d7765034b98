using System;
using System.Collections;
using System.Windows.Forms;

namespace Jalnora.ReverseEngineering.Wizard
{
	/// <summary>
	/// One step of a Wizard. The constructor builds the page's controls (InitializeComponent);
	/// the wizard's Next calls FinishStep, which checks the step and raises StepFinished through
	/// DoStepFinished with the step's data; a handler that sets Canceled keeps the wizard on the
	/// page.
	/// </summary>
	public class WizardPage : UserControl
	{
		public class StepFinishedEventArgs : EventArgs
		{
			private ArrayList eventData;
			private bool canceled;

			public StepFinishedEventArgs(ArrayList eventData)
			{
				this.eventData = eventData;
			}

			public ArrayList EventData
			{
				get { return eventData; }
			}

			public bool Canceled
			{
				get { return canceled; }
				set { canceled = value; }
			}
		}

		public delegate void StepFinishedEventHandler(object sender, StepFinishedEventArgs e);

		protected StepFinishedEventHandler stepFinished;
		protected string bannerTitle = "";
		protected string bannerSubTitle = "";

		public WizardPage()
		{
			InitializeComponent();
		}

		public event StepFinishedEventHandler StepFinished
		{
			add { stepFinished += value; }
			remove { stepFinished -= value; }
		}

		public string BannerTitle
		{
			get { return bannerTitle; }
		}

		public string BannerSubTitle
		{
			get { return bannerSubTitle; }
		}

		public virtual void InitializeComponent()
		{
		}

		public virtual void FinishStep()
		{
			DoStepFinished();
		}

		public virtual void DoStepFinished()
		{
			if (stepFinished != null)
				stepFinished(this, new StepFinishedEventArgs(new ArrayList()));
		}

		/// <summary>
		/// Shows the page again from the engine's current state.
		/// </summary>
		public virtual void Reload()
		{
		}

		/// <summary>
		/// Puts the page back as it was before the wizard ran.
		/// </summary>
		public virtual void ResetPage()
		{
		}
	}
}
