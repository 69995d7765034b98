/*
 * Panel that paints itself as a rounded rectangle in a translucent colour, letting whatever lies
 * behind show through. The control's real background stays Transparent. BackColor is shadowed to
 * hold the fill colour, which is blended with Opacity as its alpha, and Radius sets the corner
 * size that GetPath builds into the outline. Each setter invalidates the control, so the next
 * paint uses the new value.
 */
#region namespace imports

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace Jalnora.FrameworkDE.Controls
{
    public class TransparentRoundedPanel : System.Windows.Forms.Panel
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fill colour used by DrawBackground; kept apart from the base BackColor, which stays
        /// Transparent.
        /// </summary>
        private Color m_backColor = Color.Black;
        private int m_radius = 20;
        /// <summary>
        /// Used as the alpha in Color.FromArgb, which throws ArgumentException at paint time for
        /// values outside 0 through 255.
        /// </summary>
        private int m_opacity = 125;

        public TransparentRoundedPanel() 
        {
            InitializeComponent();
            // Transparent base background lets the parent show through the corners and the
            // translucent fill.
            base.BackColor = Color.Transparent;

            // UserPaint and AllPaintingInWmPaint send all drawing through OnPaint. ResizeRedraw
            // repaints the whole control on resize, so the corners follow the new size.
            // SupportsTransparentBackColor is required for the Transparent base colour.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw 
                | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Opaque, false);
            UpdateStyles();
        }

        [DefaultValue(typeof(Color), "Black")]
        public new Color BackColor
        {
            get
            {
                return m_backColor;
            }

            set
            {
                m_backColor = value;
                this.Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("The alpha value used to blend the control's background. Valid values are 0 through 255.")]
        [DefaultValue(125)]
        [Bindable(true)]
        public int Opacity
        {
            get
            {
                return m_opacity;
            }
            set
            {
                m_opacity = value;
                this.Invalidate();
            }
        }


        [Bindable(true)]
        [Category("Layout")]
        [DefaultValue(20)]
        [Description("Radius of rounded borders")]
        public int Radius
        {
            get
            {
                return m_radius;
            }
            set
            {
                m_radius = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            SmoothingMode old = e.Graphics.SmoothingMode;
            // Antialiasing applies only to the fill; the previous mode is restored afterwards.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            DrawBackground(e.Graphics);
            e.Graphics.SmoothingMode = old;
        }

        private void DrawBackground(Graphics g)
        {
            // Inset by one pixel on each side so the antialiased edge stays inside the client
            // area. For example, a 100×50 client area gives a rectangle at (1,1) sized 98×48.
            Rectangle rectangle = ClientRectangle;
            rectangle.X += 1;
            rectangle.Y += 1;
            rectangle.Width -= 2;
            rectangle.Height -= 2;

            // The path and the brush are created and disposed on every paint.
            using (GraphicsPath path = GetPath(rectangle, m_radius))
            {
                using (Brush brush = new SolidBrush(Color.FromArgb(m_opacity, m_backColor)))
				{
					g.FillPath(brush, path);
				}
            }
        }

        /// <summary>
        /// r is the corner radius and is doubled into the arc diameter. With radius 20 on a 98×48
        /// rectangle, each corner uses a 40×40 arc box. A radius of 30 gives a diameter of 60,
        /// clamped to the height of 48, which makes semicircular ends. A radius of zero or less
        /// gives a plain rectangle.
        /// </summary>
        protected GraphicsPath GetPath(Rectangle rc, int r) 
        {  
            int x = rc.X, y = rc.Y, w = rc.Width, h = rc.Height;

            r = r << 1;
            GraphicsPath path = new GraphicsPath();
            if (r > 0) 
            {
                if (r > h) 
                    r = h;
                if (r > w) 
                    r = w; 

                // Four 90-degree arcs go clockwise from the top-left corner; CloseFigure joins
                // them with straight edges.
                path.AddArc(x           , y            , r, r, 180, 90);
                path.AddArc(x + w - r   , y            , r, r, 270, 90);
                path.AddArc(x + w - r   , y + h - r    , r, r, 0,   90);
                path.AddArc(x           , y + h - r    , r, r, 90,  90);
                path.CloseFigure();
            }
            else 
            {
                path.AddRectangle(rc);
            }
            
            return path;
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container along with the panel.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
