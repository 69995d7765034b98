/*
 * A 16-by-16 status indicator that shows one of five stacked icons according to CursorState,
 * hiding every icon and revealing only the matching one on each state change.
 */
using System.Windows.Forms;

namespace Jalnora.Common.Controls.Basic
{
    public partial class AnimatedWaitCursor : UserControl
    {
        public AnimatedWaitCursor()
        {
            InitializeComponent();
            // Filling the control stacks every icon in the same place, overriding the designer
            // positions, so whichever is visible covers the whole control.
            warningPB.Dock = DockStyle.Fill;
            pausedPB.Dock = DockStyle.Fill;
            runningPB.Dock = DockStyle.Fill;
            successPB.Dock = DockStyle.Fill;
            errorPB.Dock = DockStyle.Fill;
            Size = new System.Drawing.Size(16, 16);
            // Capping the maximum at 16 by 16 keeps the control from growing past its initial
            // size.
            MaximumSize = this.Size;
            // m_state defaults to Paused, and the setter ignores unchanged values, so this call is
            // what first shows the paused icon.
            OnStateChanged();
        }

        State m_state;
        public State CursorState
        {
            get
            {
                return m_state;
            }
            set
            {
                if (value != m_state)
                {
                    m_state = value;
                    OnStateChanged();
                }
            }
        }

        private void OnStateChanged()
        {
            this.SuspendLayout();
            // Everything is hidden first; a cast value outside the enum matches no case and leaves
            // no icon shown.
            errorPB.Visible = false;
            pausedPB.Visible = false;
            runningPB.Visible = false;
            successPB.Visible = false;
            warningPB.Visible = false;
            switch (m_state)
            {
                case State.Failed:
                    errorPB.Visible = true;
                    break;
                case State.Paused:
                    pausedPB.Visible = true;
                    break;
                case State.Running:
                    runningPB.Visible = true;
                    break;
                case State.Success:
                    successPB.Visible = true;
                    break;
                case State.Warning:
                    warningPB.Visible = true;
                    break;
            }
            this.ResumeLayout();
        }

        public enum State
        {
            Paused,
            Running,
            Success,
            Failed,
            Warning
        }
    }
}
