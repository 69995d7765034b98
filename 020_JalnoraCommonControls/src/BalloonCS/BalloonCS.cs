/*
 * Subclassed native windows: BalloonTool adds nothing, InPlaceTool passes every message on
 * unchanged, and MessageTool raises DeActivate on a left-button press.
 */
using System.Windows.Forms;

namespace BalloonCS
{
    internal class BalloonTool : NativeWindow
    {
        public BalloonTool()
        {
        }
    }

    internal class InPlaceTool: NativeWindow
    {
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

    }

    /// <summary>
    /// Native window that raises DeActivate when it receives a left mouse button click.
    /// </summary>
    internal class MessageTool : NativeWindow
    {
        private const int WM_LBUTTONDOWN = 0x0201;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN)
            {
                // The event is raised before default processing, and the click is still passed on
                // afterwards.
                if (DeActivate != null) DeActivate();
            }

            base.WndProc(ref m);
        }

        public event DeActivateEventHandler DeActivate;
    }
}
