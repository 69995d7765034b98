/*
 * Provides a Windows Forms alpha selector made of a bar that shows the current color fading from
 * transparent to opaque over a checkerboard, a marker arrow, a percentage text box and a preview
 * swatch. Mouse input on the bar, the text box, the Alpha setter and the Set methods all end in
 * AlphaValueChanged, which stores the new alpha in _color, syncs the text box and repaints. While
 * _noColor is non-null it holds a label drawn instead of the preview and makes Alpha report 255.
 * The checkerboard bitmap is built in Load and shared by both paint handlers, and a double-click
 * on either drawn area raises Confirmed.
 */
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using static CaldaTro.Common.Controls.ColorPickerControl;


namespace CaldaTro.Common.Controls
{
    public class AlphaPickerControl : UserControl
    {
        private Color _color = Color.White;
        private string _noColor = null;

        /// <summary>
        /// Inset in pixels of the gradient bar inside controlAlpha; the bottom strip of this size
        /// holds the arrow.
        /// </summary>
        private const int ALPHA_MARGIN = 9;
        private const int MARGIN = 0 + 3;

        private IContainer components = null;
        private TextBox textBoxAlpha;
        private Label labelAlphaP;
        private Label labelAlpha;
        private ControlDoubleBuffer controlAlpha;
        private ControlDoubleBuffer controlPreview;

        public AlphaPickerControl()
        {
            InitializeComponent();
        }

        private Bitmap _alphaBuf;
        private void EnableAlpha(bool enabled)
        {
            textBoxAlpha.Enabled = enabled;
            labelAlphaP.Enabled = enabled;
            labelAlpha.Enabled = enabled;
            controlAlpha.Enabled = enabled;
        }
        /// <summary>
        /// Only "Inherit" sets a label; "Transparent" sets alpha 0, and any other name gives opaque
        /// White with no label. Alpha editing is disabled in every case.
        /// </summary>
        public void SetSpecialColor(string name)
        {
            _noColor = name == "Inherit" ? Messages.Inherit : null;
            _color = name == "Transparent" ? Color.Transparent : Color.White;
            SetAlphaPositionFromValue(_color.A);
            EnableAlpha(false);
        }
        public void SetRgbColor(Color rgb)
        {
            _noColor = null;
            // Keeps the current alpha and takes only the RGB part of the given color.
            _color = Color.FromArgb(_color.A, rgb);
            SetAlphaPositionFromValue(_color.A);
            EnableAlpha(true);
        }
        public void SetNoColor()
        {
            _noColor = Messages.NoColor;
            controlPreview.Invalidate();
            controlAlpha.Invalidate();
            EnableAlpha(false);
        }
        /// <summary>
        /// Reports 255 while a no-color label is active; the setter moves the arrow and updates
        /// _color through SetAlphaPositionFromValue.
        /// </summary>
        public byte Alpha
        {
            get
            {
                if (_noColor != null)
                    return 255;
                return _color.A;
            }
            set
            {
                SetAlphaPositionFromValue(value);
            }
        }


        private int _alphaPointX;

        private void AlphaPickerControl_Load(object sender, EventArgs e)
        {
            SetAlphaPositionFromValue(_color.A);
            // The checkerboard is sized to the preview and tiled from the resource image; the
            // alpha bar reuses the same bitmap.
            _alphaBuf = new Bitmap(controlPreview.Width, controlPreview.Height);
            using(Graphics g = Graphics.FromImage(_alphaBuf))
            {
                for (int i = 0; i < controlPreview.Width; i += ColorPickerResources.alpha_background.Width)
                {
                    for (int j = 0; j < controlPreview.Height; j += ColorPickerResources.alpha_background.Height)
                    {
                        g.DrawImage(ColorPickerResources.alpha_background, i, j);
                    }
                }
            }
        }



        private void controlPreview_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (_noColor != null)
            {
                DrawNoColor(g, Point.Empty, controlPreview.Size, controlPreview.Font, _noColor);
            }
            else
            {
                // The checkerboard is drawn first and then covered by BackColor, which
                // AlphaValueChanged sets to the chosen color with its alpha, so a lower alpha lets
                // more of the checkerboard show through.
                g.DrawImage(_alphaBuf, 0, 0);
                using (Brush b = new SolidBrush(controlPreview.BackColor))
                {
                    g.FillRectangle(b, 0, 0, controlPreview.Width, controlPreview.Height);
                }
                g.DrawRectangle(Pens.Black, 0, 0, controlPreview.Width - 1, controlPreview.Height - 1);
            }
        }

        public static void DrawNoColor(Graphics g, Point location, Size size, Font font)
        {
            DrawNoColor(g, location, size, font, Messages.NoColor);
        }

        public static void DrawNoColor(Graphics g, Point location, Size size, Font font, string text)
        {
            g.FillRectangle(Brushes.White, location.X, location.Y, size.Width, size.Height);
            g.DrawLine(Pens.Gray, location.X, location.Y, location.X + size.Width, location.Y + size.Height);
            g.DrawLine(Pens.Gray, location.X, location.Y + size.Height, location.X + size.Width, location.Y);
            SizeF t = g.MeasureString(text, font);
            // Example: a 100-pixel-wide box with 40-pixel-wide text puts the text at location.X +
            // 30.
            int textX = location.X + (int)((size.Width - t.Width) / 2);
            int textY = location.Y + (int)((size.Height - t.Height) / 2);
            // A white box MARGIN pixels larger on every side hides the crossed lines behind the
            // text.
            g.FillRectangle(Brushes.White, textX - MARGIN, textY - MARGIN, (int)t.Width + MARGIN * 2, (int)t.Height + MARGIN * 2);
            g.DrawString(text, font, Brushes.Gray, new Point(textX, textY));
        }

        private void controlAlpha_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush b = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(b, 0, 0, controlAlpha.Width, controlAlpha.Height);
                g.DrawImage(_alphaBuf, ALPHA_MARGIN, ALPHA_MARGIN);
                // The checkerboard drawn at the margin offset spills past the right and bottom
                // edges of the bar, and these two fills clear that spill.
                g.FillRectangle(b, controlAlpha.Width - ALPHA_MARGIN, 0, ALPHA_MARGIN, controlAlpha.Height);
                g.FillRectangle(b, 0, controlAlpha.Height - ALPHA_MARGIN, controlAlpha.Width, ALPHA_MARGIN);
            }
            g.DrawRectangle(Pens.LightGray, ALPHA_MARGIN - 1, ALPHA_MARGIN - 1, controlAlpha.Width - 2 * ALPHA_MARGIN - 1, controlAlpha.Height - 2 * ALPHA_MARGIN - 1);
            // The gradient runs from fully transparent at the left edge of the bar to the opaque
            // current color at the right edge.
            using (Brush b = new LinearGradientBrush(new PointF(ALPHA_MARGIN, 0), new PointF(controlAlpha.Width - ALPHA_MARGIN, 0), Color.Transparent, Color.FromArgb(255, this._color)))
            {
                g.FillRectangle(b, ALPHA_MARGIN, ALPHA_MARGIN, controlAlpha.Width - 2 * ALPHA_MARGIN, controlAlpha.Height - 2 * ALPHA_MARGIN);
            }
            // The arrow is centered on _alphaPointX, which is measured from the bar's left edge,
            // hence the added margin; it sits in the bottom margin strip.
            g.DrawImage(ColorPickerResources.alpha_arrow, _alphaPointX - ColorPickerResources.alpha_arrow.Width / 2 + ALPHA_MARGIN, controlAlpha.Height - ALPHA_MARGIN);
        }


        private void controlAlpha_MouseDown(object sender, MouseEventArgs e)
        {
            SetAlphaFromMousePosition(e.X, e.Y);
        }

        private void controlAlpha_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                SetAlphaFromMousePosition(e.X, e.Y);
        }

        private void textBoxAlpha_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            int x;
            // Only whole numbers from 0 to 100 are accepted, and other text leaves the alpha
            // unchanged; the percentage is converted to a 0–255 value before positioning.
            if (ColorPickerControl.TryParseInt(tb.Text, 0, 100, out x))
                SetAlphaPositionFromValue(ColorPickerControl.FromAlphaPercentage((byte)x));
        }

        private void SetAlphaPositionFromValue(int x)
        {
            this._alphaPointX = ColorPickerControl.GetArrowPositionFromValue(x, 0, 255, controlAlpha.Width - 2 * ALPHA_MARGIN);
            this.AlphaValueChanged(x);
        }

        private void SetAlphaFromMousePosition(int x, int y)
        {
            // The mouse X is turned into a position within the bar, then mapped onto 0–255 across
            // the bar width.
            _alphaPointX = ColorPickerControl.RemoveMapMargin(x, ALPHA_MARGIN, controlAlpha.Width - 2 * ALPHA_MARGIN);
            int valueX = ColorPickerControl.GetValueFromMousePosition(_alphaPointX, 0, 255, controlAlpha.Width - 2 * ALPHA_MARGIN);
            controlAlpha.Focus();
            this.AlphaValueChanged(valueX);
        }


        private void AlphaValueChanged(int valueX)
        {
            // The stored color and the preview's BackColor both get the new alpha and keep the
            // same RGB.
            this.controlPreview.BackColor = _color = Color.FromArgb(valueX, this._color);
            // The text box is rewritten only when it lacks focus, so the user's typing is not
            // overwritten; its handler is detached meanwhile so that setting Text does not feed
            // back into SetAlphaPositionFromValue.
            if (!textBoxAlpha.Focused)
            {
                textBoxAlpha.TextChanged -= new EventHandler(textBoxAlpha_TextChanged);
                textBoxAlpha.Text = ColorPickerControl.ToAlphaPercentage(this.Alpha).ToString();
                textBoxAlpha.TextChanged += new EventHandler(textBoxAlpha_TextChanged);
            }
            controlPreview.Invalidate();
            controlAlpha.Invalidate();
        }

        public event EventHandler Confirmed;

        private void controlPreview_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Confirmed != null)
                Confirmed(this, EventArgs.Empty);
        }

        private void controlAlpha_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Confirmed != null)
                Confirmed(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AlphaPickerControl));
            this.textBoxAlpha = new TextBox();
            this.labelAlphaP = new Label();
            this.labelAlpha = new Label();
            this.controlAlpha = new ControlDoubleBuffer();
            this.controlPreview = new ControlDoubleBuffer();
            this.SuspendLayout();
            // 
            // textBoxAlpha
            // 
            this.textBoxAlpha.AccessibleDescription = null;
            this.textBoxAlpha.AccessibleName = null;
            resources.ApplyResources(this.textBoxAlpha, "textBoxAlpha");
            this.textBoxAlpha.BackgroundImage = null;
            this.textBoxAlpha.Font = null;
            this.textBoxAlpha.Name = "textBoxAlpha";
            this.textBoxAlpha.Tag = "a";
            this.textBoxAlpha.TextChanged += new EventHandler(this.textBoxAlpha_TextChanged);
            // 
            // labelAlphaP
            // 
            this.labelAlphaP.AccessibleDescription = null;
            this.labelAlphaP.AccessibleName = null;
            resources.ApplyResources(this.labelAlphaP, "labelAlphaP");
            this.labelAlphaP.Name = "labelAlphaP";
            // 
            // labelAlpha
            // 
            this.labelAlpha.AccessibleDescription = null;
            this.labelAlpha.AccessibleName = null;
            resources.ApplyResources(this.labelAlpha, "labelAlpha");
            this.labelAlpha.Font = null;
            this.labelAlpha.Name = "labelAlpha";
            // 
            // controlAlpha
            // 
            this.controlAlpha.AccessibleDescription = null;
            this.controlAlpha.AccessibleName = null;
            resources.ApplyResources(this.controlAlpha, "controlAlpha");
            this.controlAlpha.BackColor = Color.FromArgb(255, 255, 192);
            this.controlAlpha.BackgroundImage = null;
            this.controlAlpha.Font = null;
            this.controlAlpha.Name = "controlAlpha";
            this.controlAlpha.Paint += new PaintEventHandler(this.controlAlpha_Paint);
            this.controlAlpha.MouseMove += new MouseEventHandler(this.controlAlpha_MouseMove);
            this.controlAlpha.MouseDoubleClick += new MouseEventHandler(this.controlAlpha_MouseDoubleClick);
            this.controlAlpha.MouseDown += new MouseEventHandler(this.controlAlpha_MouseDown);
            // 
            // controlPreview
            // 
            this.controlPreview.AccessibleDescription = null;
            this.controlPreview.AccessibleName = null;
            resources.ApplyResources(this.controlPreview, "controlPreview");
            this.controlPreview.BackColor = Color.FromArgb(192, 192, 255);
            this.controlPreview.BackgroundImage = null;
            this.controlPreview.Font = null;
            this.controlPreview.Name = "controlPreview";
            this.controlPreview.Paint += new PaintEventHandler(this.controlPreview_Paint);
            this.controlPreview.MouseDoubleClick += new MouseEventHandler(this.controlPreview_MouseDoubleClick);
            // 
            // AlphaPickerControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.controlPreview);
            this.Controls.Add(this.textBoxAlpha);
            this.Controls.Add(this.labelAlphaP);
            this.Controls.Add(this.labelAlpha);
            this.Controls.Add(this.controlAlpha);
            this.Font = null;
            this.Name = "AlphaPickerControl";
            this.Load += new EventHandler(this.AlphaPickerControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
