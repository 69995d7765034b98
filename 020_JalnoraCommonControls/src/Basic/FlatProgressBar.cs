using System.Windows.Forms;

namespace Jalnora.Common.Controls.Basic
{
	/// <summary>
	/// A progress bar that tool windows show flat in their panel; Hiden hides it while there is nothing to show.
	/// </summary>
	public class FlatProgressBar : ProgressBar
	{
		public bool Hiden
		{
			get { return !Visible; }
			set { Visible = !value; }
		}
	}
}
