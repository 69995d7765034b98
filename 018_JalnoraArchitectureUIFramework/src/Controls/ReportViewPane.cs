using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// A control a report view shows above its items (see <see cref="IReportView.SetTopPane"/>).
	/// </summary>
	public class ReportViewPane : UserControl
	{
	}
}
