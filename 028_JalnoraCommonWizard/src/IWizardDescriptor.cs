/*
 * Contract for wizard flow: the Wizard starts at FirstPage, then calls HasMorePages and NextPage
 * with the current page and data to add each following page.
 */
using System.Windows.Forms;

namespace Jalnora.Common.Wizard
{
	/// <summary>
	/// Interfaz que contiene el comportamiento del wizard
	/// </summary>
	public interface IWizardDescriptor
	{
		IWizardPageDescriptor FirstPage { get; }
		bool HasMorePages(IWizardPageDescriptor currentPage, object data);
		IWizardPageDescriptor NextPage(IWizardPageDescriptor currentPage, object data);
		bool ShowSummaryPage { get; }
		bool CustomButtonVisible { get; }
		string CustomButtonText { get; }
		DialogResult CustomButtonDialogResult { get; }
		string Title { get; }

	}
}
