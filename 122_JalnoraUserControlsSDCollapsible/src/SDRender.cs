/*
 * Hosts one child control inside a lazily created user control, padded by fixed margins.
 * SetContainer tracks the child and subscribes to its SizeChanged event, so each resize of the
 * child runs LayoutContainers. That method adds the child to the host if it is missing and resizes
 * the host to fit.
 */
using System;
using Jalnora.Common.Properties;
using System.Windows.Forms;
using CaldaTro.Common.Services;
using System.Drawing;
namespace Jalnora.UserControls.SDCollapsibleContainer
{
    public class SDRender : IUserControlSDContainerEditorRender
    {
        private const int MARGIN_TOP = 30;
        private const int MARGIN_LR = 10;
        private const int MARGIN_BOT = 10;
        private UserControl m_control;
        private Control m_container;

        public Control Control
        {
            get
            {
                // The host is created on first access, so LayoutContainers can always reach it
                // through this property.
                if (m_control == null)
                {
                    m_control = new UserControl();
                    m_control.Height = 100;
                    m_control.Width = 100;

                    m_control.BackColor = Color.Aqua;
                }
                return m_control;
            }

        }
        public void SetProperties(PropertiesObject properties)
        {
        }

        public int ContainerCount
        {
            get { return 1; }
        }

        public void SetContainer(int index, Control control)
        {
            if (m_container != null)
            {
                // Unhooks the old child so its resizes stop triggering layout, and removes it from
                // the host only when a different control replaces it.
                m_container.SizeChanged -= new EventHandler(control_SizeChanged);
                if (m_control != null && m_container != control)
                {
                    m_control.Controls.Remove(m_container);
                }
            }

            m_container = control;

            m_container.SizeChanged += new EventHandler(control_SizeChanged);
        }

        private void control_SizeChanged(object sender, EventArgs e)
        {
            LayoutContainers();
        }

        public void LayoutContainers()
        {
            if (m_container == null)
            {
                return;
            }

            // Suspending layout groups the add, resize and move into one layout pass.
            Control.SuspendLayout();

            if (!Control.Controls.Contains(m_container))
            {
                Control.Controls.Add(m_container);
            }

            // Example: a child 200 wide and 80 high gives a host 220 wide and 120 high (80+30+10).
            Control.Height = m_container.Height + MARGIN_TOP + MARGIN_BOT;
            Control.Width = m_container.Width + MARGIN_LR + MARGIN_LR;

            m_container.Location = new System.Drawing.Point(MARGIN_LR, MARGIN_TOP);

            Control.ResumeLayout(true);
        }

    }
}
