/*
 * Hosts one control in a borderless window that has no taskbar entry and a one-pixel frame.
 * Closing is handed back to the owning EditorService: losing activation and pressing Escape both
 * call its CloseDropDown. The caller assigns Component, which sizes the window to the control plus
 * the frame. The start position is manual, so the caller also places the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Common.Controls.Properties
{
    /// <summary>
    /// The borderless window a type editor drops its control into. It closes the drop-down when
    /// it loses focus.
    /// </summary>
    internal class DropDownForm : Form
    {
        private readonly EditorService m_Service;
        private Control m_Component;

        public DropDownForm(EditorService service)
        {
            m_Service = service;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            // KeyPreview lets the form's OnKeyDown see Escape even while the hosted control has
            // focus.
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = SystemColors.Control;
        }

        /// <summary>
        /// The control shown; the window takes its size.
        /// </summary>
        public Control Component
        {
            get { return m_Component; }
            set
            {
                if (m_Component != null)
                    Controls.Remove(m_Component);
                m_Component = value;
                if (m_Component != null)
                {
                    // Two extra pixels in each dimension, plus the (1,1) offset, leave a one-pixel
                    // margin on every side, and OnPaint draws the frame line there. For example, a
                    // 100x50 control gives a 102x52 window.
                    Size = new Size(m_Component.Width + 2, m_Component.Height + 2);
                    m_Component.Location = new Point(1, 1);
                    Controls.Add(m_Component);
                }
            }
        }

        public void SystemColorChanged()
        {
            BackColor = SystemColors.Control;
            Invalidate();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            m_Service.CloseDropDown();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                m_Service.CloseDropDown();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.WindowFrame, 0, 0, Width - 1, Height - 1);
        }
    }
}
