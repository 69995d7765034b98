using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.ReverseEngineering
{
	/// <summary>
	/// The window shown while the wizard starts: the product's name and the current step. It is
	/// closed once the wizard is laid out (or when the start fails).
	/// </summary>
	public class SplashScreen : Form
	{
		private static SplashScreen instance;
		private readonly Label status = new Label();

		private SplashScreen()
		{
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Size = new Size(360, 120);
			Label title = new Label();
			title.Text = Core.DVGSystemClass.AppName;
			title.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
			title.Dock = DockStyle.Top;
			title.Height = 40;
			title.TextAlign = ContentAlignment.MiddleCenter;
			status.Dock = DockStyle.Fill;
			status.TextAlign = ContentAlignment.MiddleCenter;
			Controls.Add(status);
			Controls.Add(title);
		}

		public static void ShowSplashScreen()
		{
			if (instance != null)
				return;
			instance = new SplashScreen();
			instance.Show();
			Application.DoEvents();
		}

		public static void SetStatus(string text)
		{
			SetStatus(text, true);
		}

		/// <summary>
		/// Shows the step; with refresh the window is painted at once.
		/// </summary>
		public static void SetStatus(string text, bool refresh)
		{
			if (instance == null)
				return;
			instance.status.Text = text;
			if (refresh)
				Application.DoEvents();
		}

		public static void CloseForm()
		{
			if (instance == null)
				return;
			instance.Close();
			instance = null;
		}
	}
}
