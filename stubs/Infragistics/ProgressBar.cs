// Stand-in for Infragistics' UltraWinProgressBar (no registry serves it): a WinForms ProgressBar.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
	public class UltraProgressBar : ProgressBar
	{
	}
}
