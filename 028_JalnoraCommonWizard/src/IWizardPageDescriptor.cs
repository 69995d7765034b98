/*
 * Per-page contract the Wizard queries on status refreshes to enable Next, Finish and the custom
 * button, and to run the test action.
 */
using System.Windows.Forms;

using Jalnora.Common.Descriptors;

namespace Jalnora.Common.Wizard
{
	public interface IWizardPageDescriptor : IPageDescriptor
	{
        bool CanContinue(object data);
		bool CanFinish(object data);
        bool CustomButtonVisible(object data);
        Control GetCustomControl();
		bool ShowTestButton();
		void TestAction();
		string Title { get; }
		string Group { get; }
        string PageId { get; }
	}
}
