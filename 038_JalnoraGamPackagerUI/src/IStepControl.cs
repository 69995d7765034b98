using System.Windows.Forms;

namespace Jalnora.Gam.Packager.UI
{
    /// <summary>
    /// A page of the packager wizard (MainWindow): its texts, which buttons it allows, its place
    /// in the wizard and the control shown; UpdateGlobalConfiguration stores what the page holds.
    /// </summary>
    internal interface IStepControl
    {
        string Title { get; }
        string Description { get; }
        string NextAction { get; }
        bool HasNext { get; }
        bool HasPrev { get; }
        bool AllowCancel { get; }
        int Step { get; set; }
        UserControl StepUI { get; }
        void UpdateGlobalConfiguration();
    }
}
