using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Jalnora.Common.Controls.Basic
{
    /// <summary>
    /// A separator line that fills its area with a blend from <see cref="TopLineColor"/> to
    /// <see cref="BottomLineColor"/>, in the direction of <see cref="Angle"/> (90 runs top to bottom).
    /// </summary>
    [Designer(typeof(LineControlDesigner))]
    public class LineControl : Control
    {
        private Color m_TopLineColor = SystemColors.ControlDark;
        private Color m_BottomLineColor = SystemColors.ControlLightLight;
        private float m_Angle = 90;

        public LineControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            Size = new Size(100, 2);
        }

        public Color TopLineColor
        {
            get { return m_TopLineColor; }
            set { m_TopLineColor = value; Invalidate(); }
        }

        public Color BottomLineColor
        {
            get { return m_BottomLineColor; }
            set { m_BottomLineColor = value; Invalidate(); }
        }

        /// <summary>Direction of the blend, in degrees clockwise from the x axis.</summary>
        public float Angle
        {
            get { return m_Angle; }
            set { m_Angle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = ClientRectangle;
            if (area.Width <= 0 || area.Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(area, m_TopLineColor, m_BottomLineColor, m_Angle))
            {
                e.Graphics.FillRectangle(brush, area);
            }
        }
    }
}
