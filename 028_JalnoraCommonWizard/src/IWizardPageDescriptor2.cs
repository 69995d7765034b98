/*
 * Optional page extension; Wizard maps each nullable flag to a button state, hides a button when
 * its flag is null, and applies the captions.
 */
namespace Jalnora.Common.Wizard
{
    public interface IWizardPageDescriptor2 : IWizardPageDescriptor
    {
        bool? ShowBack { get; }
        bool? ShowNext { get; }
        string NextCaption { get; }
        bool? ShowFinish { get; }
        string FinishCaption { get; }
        string TestCaption { get; }
    }
}
