using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.ReverseEngineering.Wizard
{
	/// <summary>
	/// A form that runs its pages one step after another. Everything it shows stands in
	/// ContainerPanel (so a host may show the panel elsewhere): the current page's banner
	/// (title and subtitle), the page, the progress message and bar, and the Back, Next and
	/// Cancel buttons. Next finishes the current step (WizardPage.FinishStep); when the step
	/// finishes without being canceled the next page is shown, and after the last one the
	/// wizard closes.
	/// </summary>
	public class Wizard : Form
	{
		protected Panel ContainerPanel;
		private readonly Panel banner = new Panel();
		private readonly Label bannerTitle = new Label();
		private readonly Label bannerSubTitle = new Label();
		private readonly Panel pageHost = new Panel();
		private readonly Panel buttons = new Panel();
		private readonly Button backButton = new Button();
		private readonly Button nextButton = new Button();
		private readonly Button cancelButton = new Button();
		private readonly Label progressMessage = new Label();
		private readonly ProgressBar progressBar = new ProgressBar();
		private readonly WizardPageCollection pages = new WizardPageCollection();
		private int currentStep = -1;

		public Wizard() : this("")
		{
		}

		public Wizard(string title)
		{
			Text = title;
			ContainerPanel = new Panel();
			ContainerPanel.Dock = DockStyle.Fill;

			bannerTitle.Font = new Font(Font, FontStyle.Bold);
			bannerTitle.Dock = DockStyle.Top;
			bannerTitle.Height = 20;
			bannerSubTitle.Dock = DockStyle.Fill;
			banner.Controls.Add(bannerSubTitle);
			banner.Controls.Add(bannerTitle);
			banner.Dock = DockStyle.Top;
			banner.Height = 50;
			banner.BackColor = SystemColors.Window;

			pageHost.Dock = DockStyle.Fill;

			backButton.Text = "< Back";
			nextButton.Text = "Next >";
			cancelButton.Text = "Cancel";
			backButton.Click += (s, e) => SetActivePage(currentStep - 1);
			nextButton.Click += (s, e) => CurrentWizardPage.FinishStep();
			cancelButton.Click += (s, e) => Close();
			progressMessage.AutoSize = false;
			progressMessage.Visible = false;
			progressBar.Visible = false;
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 40;
			foreach (Control control in new Control[] { progressMessage, progressBar, backButton, nextButton, cancelButton })
				buttons.Controls.Add(control);
			buttons.Resize += (s, e) => LayoutButtons();

			ContainerPanel.Controls.Add(pageHost);
			ContainerPanel.Controls.Add(buttons);
			ContainerPanel.Controls.Add(banner);
			Controls.Add(ContainerPanel);
			MessageWidth = 200;
			LayoutButtons();
		}

		/// <summary>The width of the progress message beside the buttons.</summary>
		public int MessageWidth
		{
			get { return progressMessage.Width; }
			set { progressMessage.Width = value; LayoutButtons(); }
		}

		public int CurrentStep
		{
			get { return currentStep; }
		}

		public WizardPage CurrentWizardPage
		{
			get { return currentStep >= 0 && currentStep < pages.Count ? pages[currentStep] : null; }
		}

		public WizardPageCollection Pages
		{
			get { return pages; }
		}

		public void AddPage(WizardPage page)
		{
			AddPage(page, pages.Count);
		}

		/// <summary>
		/// Puts the page at that step; a page added after InitializeWizard is joined at once.
		/// </summary>
		public void AddPage(WizardPage page, int index)
		{
			pages.Insert(Math.Min(Math.Max(index, 0), pages.Count), page);
			page.StepFinished -= Page_StepFinished;
			page.StepFinished += Page_StepFinished;
		}

		/// <summary>
		/// Resets every page and shows the first one.
		/// </summary>
		public void InitializeWizard()
		{
			foreach (WizardPage page in pages)
				page.ResetPage();
			currentStep = -1;
			SetActivePage(0);
		}

		public void SetActivePage(int index)
		{
			if (index < 0 || index >= pages.Count)
				return;
			currentStep = index;
			WizardPage page = pages[index];
			pageHost.Controls.Clear();
			page.Dock = DockStyle.Fill;
			pageHost.Controls.Add(page);
			// The page shows the engine's current state each time it becomes the active one.
			page.Reload();
			bannerTitle.Text = page.BannerTitle;
			bannerSubTitle.Text = page.BannerSubTitle;
			backButton.Enabled = index > 0;
			nextButton.Text = index == pages.Count - 1 ? "Finish" : "Next >";
		}

		/// <summary>
		/// Called when a page finishes its step, before the wizard moves on; set e.Canceled to stay.
		/// </summary>
		protected virtual void WizardPage_StepFinished(object sender, WizardPage.StepFinishedEventArgs e)
		{
		}

		/// <summary>
		/// Called when the wizard closes.
		/// </summary>
		protected virtual void WizardClosing()
		{
		}

		private void Page_StepFinished(object sender, WizardPage.StepFinishedEventArgs e)
		{
			WizardPage_StepFinished(sender, e);
			if (e.Canceled)
				return;
			int step = pages.IndexOf((WizardPage)sender);
			if (step == pages.Count - 1)
				Close();
			else
				SetActivePage(step + 1);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			WizardClosing();
			base.OnFormClosing(e);
		}

		public void SetProgressMessage(string message)
		{
			progressMessage.Text = message;
			Application.DoEvents();
		}

		public void ShowHideProgressMessage(bool show)
		{
			progressMessage.Visible = show;
		}

		public void ShowHideProgressBar(bool show)
		{
			progressBar.Value = 0;
			progressBar.Visible = show;
		}

		public void SetBarMaximum(int maximum)
		{
			progressBar.Maximum = Math.Max(maximum, 1);
			progressBar.Value = 0;
		}

		/// <summary>More objects of the current process done.</summary>
		public void ProgressStepCompleted(int steps)
		{
			progressBar.Value = Math.Min(progressBar.Value + steps, progressBar.Maximum);
			Application.DoEvents();
		}

		private void LayoutButtons()
		{
			int x = buttons.Width - 8;
			foreach (Button button in new Button[] { cancelButton, nextButton, backButton })
			{
				x -= button.Width;
				button.Location = new Point(x, 8);
				x -= 6;
			}
			progressMessage.Location = new Point(8, 12);
			progressBar.Location = new Point(progressMessage.Right + 6, 10);
			progressBar.Width = Math.Max(x - progressBar.Left - 6, 20);
		}
	}
}
