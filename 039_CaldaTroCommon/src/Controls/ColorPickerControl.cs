/*
 * Implements a WinForms color picker made of a map, a vertical slider, an alpha strip, a preview
 * swatch, and text boxes for H, S, V, R, G, B, alpha and hex. The color is held twice, as the ARGB
 * _color and the HSV _hsvColor. Every input path edits one of them, then calls ColorValueChanged,
 * which recomputes the other and redraws. The radio-button mode decides which component the slider
 * sets and which two the map axes set. Layered bitmaps are blended into the _mapBuf and _barBuf
 * buffers, which the Paint handlers copy before drawing the markers. The Color setter only redraws
 * once Load has built _alphaBuf.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using Jalnora.Common.Helpers;
using Convert = System.Convert;

namespace CaldaTro.Common.Controls
{
	public partial class ColorPickerControl : UserControl
    {
        /// <summary>
        /// Child surface for the map, slider, preview and alpha strip; everything on it is drawn by
        /// the Paint handlers in this class.
        /// </summary>
        public class ControlDoubleBuffer : Control
        {
            public ControlDoubleBuffer()
            {
                // Buffered painting keeps the surfaces from flickering while they repaint on every
                // mouse move during a drag.
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                // WinForms refuses a BackColor with alpha below 255 unless this style is set, and
                // UpdatePreview assigns the possibly translucent _color to
                // controlPreview.BackColor.
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            }
        }

        /// <summary>
        /// These strings equal the Tag values the designer gives the radio buttons and text boxes,
        /// so each event handler can pass the sender's Tag straight through as a mode.
        /// </summary>
        private const string COLOR_MODE_HUE = "h";
        private const string COLOR_MODE_SATURATION = "s";
        private const string COLOR_MODE_BRIGHTNESS = "v";
        private const string COLOR_MODE_RED = "r";
        private const string COLOR_MODE_GREEN = "g";
        private const string COLOR_MODE_BLUE = "b";
        private const string COLOR_MODE_HEX = "x";
        private const string COLOR_MODE_ALPHA = "a";

        /// <summary>
        /// Inset in pixels between the map control's edge and its gradient area; marker drawing,
        /// mouse positions and buffer layout all offset by it.
        /// </summary>
        private const int MAP_MARGIN = 9;
        /// <summary>
        /// The slider's gradient is inset two pixels more than the map's, so slider code subtracts
        /// (MAP_MARGIN + 2) * 2 = 22 from the bar height to get its usable range.
        /// </summary>
        private const int BAR_MARGIN = MAP_MARGIN + 2;
        private const int ALPHA_MARGIN = 9;

        /// <summary>
        /// Raised when the user double-clicks the map, slider, preview or alpha strip.
        /// </summary>
        public event EventHandler Confirmed;

        /// <summary>
        /// Opaque default color, used until a caller sets Color; Load converts it into _hsvColor.
        /// </summary>
        private Color _color = Color.FromArgb(255, 204, 0);

        /// <summary>
        /// Map layers: _mapL1 is drawn at full opacity and _mapL2 at _mapL2_Alpha, both over the
        /// map's BackColor, and the result is cached in _mapBuf for painting.
        /// </summary>
        private Bitmap _mapL1;
        private Bitmap _mapL2;
        private Bitmap _mapBuf;

        /// <summary>
        /// Slider layers, blended at _barL1_Alpha.._barL4_Alpha over controlBar.BackColor into
        /// _barBuf; in RGB modes they are four corner images, in HSV modes only _barL4 is set.
        /// </summary>
        private Bitmap _barL1;
        private Bitmap _barL2;
        private Bitmap _barL3;
        private Bitmap _barL4;
        private Bitmap _barBuf;

        /// <summary>
        /// Checkerboard tiled to the preview's size, drawn behind the preview color and the alpha
        /// gradient so transparency is visible.
        /// </summary>
        private Bitmap _alphaBuf;

        /// <summary>
        /// HSV twin of _color; in H, S and V modes it is the value being edited, and _color is
        /// derived from it.
        /// </summary>
        private HsvColor _hsvColor;
        /// <summary>
        /// One of the COLOR_MODE_* tags, set by SetColorMode; null until Load checks the brightness
        /// radio button.
        /// </summary>
        private string _colorMode;

        /// <summary>
        /// Value ranges that the map axes and the slider span, set by SetColorMode; they convert
        /// between pixel positions and component values in both directions.
        /// </summary>
        private int _map_xMinValue;
        private int _map_yMinValue;
        private int _slider_yMinValue;

        private int _map_xMaxValue;
        private int _map_yMaxValue;
        private int _slider_yMaxValue;

        /// <summary>
        /// Current X position of the map arrows. 
        /// That's relative to the "MAP" area, where 0 is 0, not 9.
        /// </summary>
        private int _mapPointX;

        /// <summary>
        /// Current Y position of the map arrows. 
        /// That's relative to the "MAP" area, where 0 is 0, not 9.
        /// </summary>
        private int _mapPointY;

        /// <summary>
        /// Current Y position of the slider arrows.
        /// That's relative to the "SLIDER" area, where 0 is 0, not 11.
        /// </summary>
        private int _sliderPointY;

        /// <summary>
        /// Current X position of the alpha arrow.
        /// </summary>
        private int _alphaPointX;

        /// <summary>
        /// Layer opacities as percentages, 0 to 100, scaled to 0..1 by DrawImageWithAlpha.
        /// </summary>
        private float _mapL2_Alpha;
        private float _barL1_Alpha;
        private float _barL2_Alpha;
        private float _barL3_Alpha;
        private float _barL4_Alpha;

        /// <summary>
        /// Set while UpdateTextValues writes the boxes, so textBox_TextChanged does not parse the
        /// values back and loop.
        /// </summary>
        private bool _ignoreTextChange;

        public ColorPickerControl()
        {
            InitializeComponent();
        }

        private void ColorPickerControl_Load(object sender, EventArgs e)
        {
            // The Color setter returns early before Load, so a color set earlier is picked up
            // here.
            _hsvColor = HsvColor.FromColor(_color);
            // Checking the button raises CheckedChanged when its state changes, which runs
            // SetColorMode; that builds the map and slider buffers and sets the value ranges.
            this.radioButtonBrightness.Checked = true;

            UpdatePreview();
            UpdateTextValues();

            // This is created last, and its becoming non-null is what lets the Color setter start
            // redrawing.
            _alphaBuf = new Bitmap(controlPreview.Width, controlPreview.Height);
            using (Graphics g = Graphics.FromImage(_alphaBuf))
            {
                // Tiles the checkerboard resource across the whole preview size; tiles at the
                // right and bottom edges are clipped by the bitmap bounds.
                for (int x = 0; x < controlPreview.Width; x += ColorPickerResources.alpha_background.Width)
                {
                    for (int y = 0; y < controlPreview.Height; y += ColorPickerResources.alpha_background.Height)
                        g.DrawImage(ColorPickerResources.alpha_background, x, y);
                }
            }
        }

        /// <summary>
        /// Shows or hides the alpha strip, its text box and both labels together; the hex text box
        /// writes and parses eight digits instead of six while this is true.
        /// </summary>
        public bool ShowAlpha
        {
            get { return controlAlpha.Visible; }
            set { this.labelAlpha.Visible = this.labelAlphaP.Visible = this.textBoxAlpha.Visible = this.controlAlpha.Visible = value; }
        }

        /// <summary>
        /// Setting the color keeps its alpha, recomputes _hsvColor, moves all markers and refreshes
        /// the visuals and text boxes.
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;

                //Initializing...
                if (_alphaBuf == null)
                    return;

                // Hex mode doesn't have any special behavior.
                ColorValueChanged(COLOR_MODE_HEX);
                // ColorValueChanged has already redrawn, but the marker positions were computed
                // from the old color, so they are recomputed here and the buffers drawn again.
                PositionMapAndSliderArrows();
                UpdateVisuals();
            }
        }

        #region Update Text Values

        /// <summary>
        /// Copies both color forms into the text boxes without triggering parsing.
        /// </summary>
        private void UpdateTextValues()
        {
            _ignoreTextChange = true;

            // A focused box is skipped so a value being typed is not overwritten mid-edit;
            // textBox_Leave refreshes it once focus moves away.
            if (!this.textBoxHue.Focused)
                this.textBoxHue.Text = this._hsvColor.H.ToString();

            if (!this.textBoxSaturation.Focused)
                this.textBoxSaturation.Text = this._hsvColor.S.ToString();

            if (!this.textBoxBrightness.Focused)
                this.textBoxBrightness.Text = this._hsvColor.V.ToString();

            if (!this.textBoxRed.Focused)
                this.textBoxRed.Text = _color.R.ToString();

            if (!this.textBoxGreen.Focused)
                this.textBoxGreen.Text = _color.G.ToString();

            if (!this.textBoxBlue.Focused)
                this.textBoxBlue.Text = _color.B.ToString();

            if (!this.textBoxHex.Focused)
            {
                // Hex is written as RRGGBB, or RRGGBBAA with alpha as the last byte, the same
                // order TryParseHexColor reads; e.g. R=255, G=204, B=0, A=128 gives "FFCC0080".
                if (this.ShowAlpha)
                    this.textBoxHex.Text = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", _color.R, _color.G, _color.B, _color.A);
                else
                    this.textBoxHex.Text = string.Format("{0:X2}{1:X2}{2:X2}", _color.R, _color.G, _color.B);
            }

            if (!this.textBoxAlpha.Focused)
                this.textBoxAlpha.Text = ToAlphaPercentage(_color.A).ToString();

            _ignoreTextChange = false;
        }

        #endregion

        #region UI Events

        /// <summary>
        /// Each radio button raises this both when it is unchecked and when it is checked; only the
        /// newly checked one switches the mode.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked)
                SetColorMode((string)radioButton.Tag);
        }

        /// <summary>
        /// Each keystroke in a valid box applies the value at once; text that fails to parse leaves
        /// the color unchanged.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (_ignoreTextChange)
                return;

            TextBox textBox = (TextBox)sender;
            if (SetTextValue(textBox.Text, (string)textBox.Tag))
            {
                // The arrows are repositioned here because typing, unlike dragging, does not move
                // them itself.
                PositionMapAndSliderArrows();
                UpdateVisuals();
            }
        }

        /// <summary>
        /// Rewrites the text boxes, which replaces clamped or invalid text in the box just left
        /// with the value actually in use.
        /// </summary>
        private void textBox_Leave(object sender, EventArgs e)
        {
            this.UpdateTextValues();
        }

        /// <summary>
        /// Applies one component typed in a box: H, S and V edits change _hsvColor, while R, G, B,
        /// hex and alpha edits change _color. ColorValueChanged then brings the other form up to
        /// date. Returns false without changes when the text does not parse.
        /// </summary>
        private bool SetTextValue(string text, string colorMode)
        {
            int nValue;

            switch (colorMode)
            {
                case COLOR_MODE_HUE:
                    if (!TryParseInt(text, 0, 360, out nValue))
                        return false;
                    _hsvColor.H = nValue;
                    break;

                case COLOR_MODE_SATURATION:
                    if (!TryParseInt(text, 0, 100, out nValue))
                        return false;
                    _hsvColor.S = nValue;
                    break;

                case COLOR_MODE_BRIGHTNESS:
                    if (!TryParseInt(text, 0, 100, out nValue))
                        return false;
                    _hsvColor.V = nValue;
                    break;

                case COLOR_MODE_RED:
                    if (!TryParseInt(text, 0, 255, out nValue))
                        return false;
                    // The other channels and alpha are carried over from the current color.
                    _color = Color.FromArgb(_color.A, nValue, _color.G, _color.B);
                    break;

                case COLOR_MODE_GREEN:
                    if (!TryParseInt(text, 0, 255, out nValue))
                        return false;
                    _color = Color.FromArgb(_color.A, _color.R, nValue, _color.B);
                    break;

                case COLOR_MODE_BLUE:
                    if (!TryParseInt(text, 0, 255, out nValue))
                        return false;
                    _color = Color.FromArgb(_color.A, _color.R, _color.G, nValue);
                    break;

                case COLOR_MODE_HEX:
                    Color color;
                    if (!TryParseHexColor(text, this.ShowAlpha, out color))
                        return false;
                    _color = color;
                    break;

                case COLOR_MODE_ALPHA:
                    if (!TryParseInt(text, 0, 100, out nValue))
                        return false;
                    // nValue is clamped to 0..100, so the byte cast keeps it; the percentage is
                    // turned back into a 0..255 alpha, e.g. 50 becomes about 128.
                    _color = Color.FromArgb(FromAlphaPercentage((byte)nValue), _color);
                    break;
            }

            // Alpha has no case in ColorValueChanged, so an alpha edit only redraws; hex goes
            // through the RGB branch.
            ColorValueChanged(colorMode);

            return true;
        }

        /// <summary>
        /// Empty text counts as min, so clearing a box sets the component to its minimum. Text that
        /// is not an integer fails. Numbers outside the range are clamped, e.g. "400" with 0..360
        /// gives 360 and "-5" gives 0.
        /// </summary>
        public static bool TryParseInt(string text, int min, int max, out int nValue)
        {
            if (String.IsNullOrEmpty(text))
                nValue = min;
            else if (!Int32.TryParse(text, out nValue))
                return false;

            if (nValue < min)
                nValue = min;
            else if (nValue > max)
                nValue = max;

            return true;
        }

        /// <summary>
        /// Accepts 3, 4, 6 or 8 hex digits, with the 4- and 8-digit forms carrying alpha as the
        /// last byte when canHaveAlpha is true.
        /// </summary>
        public static bool TryParseHexColor(string text, bool canHaveAlpha, out Color color)
        {
            // Shorthand is expanded by doubling each digit, e.g. "F0A" becomes "FF00AA".
            if (text.Length == 3)
                text = String.Format("{0}{0}{1}{1}{2}{2}", text[0], text[1], text[2]);
            else if (text.Length == 4)
            {
                // Without alpha a 4-digit text stays as it is and parses as a short number with
                // full alpha.
                if (canHaveAlpha)
                    text = String.Format("{0}{0}{1}{1}{2}{2}{3}{3}", text[0], text[1], text[2], text[3]);
            }

            UInt32 nValue;
            // NumberStyles.HexNumber accepts bare hex digits only, so a leading "#" or "0x" makes
            // parsing fail. Up to six digits get alpha 0xFF added on top. For longer text, the
            // last byte is shifted up into the alpha position and the rest is shifted down into
            // RGB.
            if (UInt32.TryParse(text, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out nValue))
            {
                //force color
                if (text.Length <= 6) //without alpha -> set full alpha
                    nValue = nValue + 0xFF000000;
                else
                    nValue = (canHaveAlpha ? nValue << 24 : 0xFF000000)
                        + (nValue >> 8);

                // For "11223344" with alpha: 0x11223344 << 24 keeps 0x44000000 and >> 8 gives
                // 0x00112233, so the sum 0x44112233 is A=0x44, R=0x11, G=0x22, B=0x33. Without
                // alpha, the last two digits are dropped and 0xFF is used as alpha.
                color = Color.FromArgb((int)nValue);
                return true;
            }

            color = Color.Black;
            return false;
        }

        #endregion

        #region Paint

        /// <summary>
        /// Copies the prebuilt map buffer, then centers the marker on the map point, which is
        /// stored relative to the inner area, hence the added margin.
        /// </summary>
        private void controlMap_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.DrawImage(_mapBuf, 0, 0);
            g.DrawImage(ColorPickerResources.mappoint,
                _mapPointX - (ColorPickerResources.mappoint.Width / 2) + MAP_MARGIN,
                _mapPointY - (ColorPickerResources.mappoint.Height / 2) + MAP_MARGIN);
        }

        private void controlBar_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.DrawImage(_barBuf, 0, 0);
            // The range arrows are drawn at x=1, vertically centered on the slider position inside
            // the bar's inset.
            g.DrawImage(ColorPickerResources.rangearrows,
                1, _sliderPointY - ColorPickerResources.rangearrows.Height / 2 + BAR_MARGIN);
            // The map marker is also drawn here, its x shifted by the distance between the left
            // edges of the bar and the map controls.
            g.DrawImage(ColorPickerResources.mappoint,
                _mapPointX - (ColorPickerResources.mappoint.Width / 2) + MAP_MARGIN - (controlBar.Left - controlMap.Left),
                _mapPointY - (ColorPickerResources.mappoint.Height / 2) + BAR_MARGIN);
        }

        /// <summary>
        /// The checkerboard goes first so that a translucent BackColor (the current color) shows it
        /// through.
        /// </summary>
        private void controlPreview_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.DrawImage(_alphaBuf, 0, 0);

            // Fills with the preview's BackColor, which UpdatePreview keeps equal to _color
            // including alpha.
            using (Brush brush = new SolidBrush(controlPreview.BackColor))
                g.FillRectangle(brush, 0, 0, controlPreview.Width, controlPreview.Height);

            g.DrawRectangle(Pens.Black, 0, 0, controlPreview.Width - 1, controlPreview.Height - 1);
        }

        /// <summary>
        /// Painted fresh each time, not cached, because the gradient depends on the current color.
        /// </summary>
        private void controlAlpha_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            using (Brush brush = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(brush, 0, 0, controlAlpha.Width, controlAlpha.Height);
                // _alphaBuf is sized to the preview, not this strip, so it can spill past the
                // inner area; the next two fills cover the right and bottom margins again.
                g.DrawImage(_alphaBuf, ALPHA_MARGIN, ALPHA_MARGIN);
                g.FillRectangle(brush, controlAlpha.Width - ALPHA_MARGIN, 0, ALPHA_MARGIN, controlAlpha.Height);
                g.FillRectangle(brush, 0, controlAlpha.Height - ALPHA_MARGIN, controlAlpha.Width, ALPHA_MARGIN);
            }
            // 8 is ALPHA_MARGIN - 1, so the gray frame sits one pixel outside the gradient area.
            g.DrawRectangle(Pens.LightGray, 8, 8, controlAlpha.Width - 16 - 1, controlAlpha.Height - 16 - 1);
            // Runs from fully transparent at the left edge to the opaque current color at the
            // right, over the checkerboard.
            using (Brush brush = new LinearGradientBrush(new PointF(ALPHA_MARGIN, 0), new PointF(controlAlpha.Width - ALPHA_MARGIN, 0), Color.Transparent, Color.FromArgb(255, _color)))
                g.FillRectangle(brush, ALPHA_MARGIN, ALPHA_MARGIN, controlAlpha.Width - ALPHA_MARGIN * 2, controlAlpha.Height - ALPHA_MARGIN * 2);

            // The arrow hangs in the bottom margin under the current alpha position.
            g.DrawImage(
                ColorPickerResources.alpha_arrow,
                _alphaPointX - (ColorPickerResources.alpha_arrow.Width / 2) + ALPHA_MARGIN,
                controlAlpha.Height - ALPHA_MARGIN);
        }

        #endregion

        #region Mouse Events

        /// <summary>
        /// A click jumps at once; MouseMove only follows while the left button is held, which makes
        /// dragging work.
        /// </summary>
        private void controlMap_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetMapFromMousePosition(e.X, e.Y);
        }

        private void controlMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.SetMapFromMousePosition(e.X, e.Y);
        }

        private void controlBar_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetSliderFromMousePosition(e.X, e.Y);
        }

        private void controlBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.SetSliderFromMousePosition(e.X, e.Y);
        }

        private void controlAlpha_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetAlphaFromMousePosition(e.X, e.Y);
        }

        private void controlAlpha_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.SetAlphaFromMousePosition(e.X, e.Y);
        }

        #endregion

        #region ColorPicker Logic

        #region SetColorMode

        /// <summary>
        /// Switches what the map and slider edit. Clears every layer and resets opacities to 100.
        /// Assigns this mode's images, background colors and value ranges, then repositions markers
        /// and rebuilds both buffers. The ranges must be set before PositionMapAndSliderArrows
        /// runs, as it converts values with them.
        /// </summary>
        private void SetColorMode(string colorMode)
        {
            _colorMode = colorMode;
            _mapL1 = _mapL2 = _barL1 = _barL2 = _barL3 = _barL4 = null;
            // Layers a mode does not assign stay null and are skipped by DrawImageWithAlpha; the
            // 100 defaults matter for the single _barL4 in HSV modes.
            _mapL2_Alpha = _barL1_Alpha = _barL2_Alpha = _barL3_Alpha = _barL4_Alpha = 100;

            this.controlMap.BackColor = Color.White;
            this.controlBar.BackColor = Color.White;

            switch (colorMode)
            {

                /****************************
				 * Hue                      *
				 ***************************/
                case COLOR_MODE_HUE:
                    // Hue mode: the map's x is saturation and y is brightness, each 0..100, drawn
                    // as the map_hue overlay over a pure-hue background; the slider spans 0..360.
                    this.controlMap.BackColor = _color;
                    this._mapL2 = ColorPickerResources.map_hue;
                    this._mapL2_Alpha = 100;
                    this._barL4 = ColorPickerResources.bar_hue;
                    this._map_xMaxValue = this._map_yMaxValue = 100;
                    this._slider_yMaxValue = 360;
                    break;

                /****************************
				 * Saturation               *
				 ***************************/
                case COLOR_MODE_SATURATION:
                    // Saturation mode: the map's x is hue 0..360 and y is brightness 0..100. The
                    // overlay starts hidden and UpdateMapVisuals sets its opacity from saturation.
                    this._mapL1 = ColorPickerResources.map_saturation;
                    this._mapL2 = ColorPickerResources.map_saturation_overlay;
                    this._mapL2_Alpha = 0;
                    this.controlBar.BackColor = _color;
                    this._barL4 = ColorPickerResources.bar_saturation;
                    this._map_xMaxValue = 360;
                    this._map_yMaxValue = this._slider_yMaxValue = 100;
                    break;

                /****************************
				 * Brightness               *
				 ***************************/
                case COLOR_MODE_BRIGHTNESS:
                    // Brightness mode: the hue/saturation image is faded over black by the V
                    // value.
                    this.controlMap.BackColor = System.Drawing.Color.Black;
                    this._mapL2 = ColorPickerResources.map_brightness;
                    this.controlBar.BackColor = _color;
                    this._barL4 = ColorPickerResources.bar_brightness;
                    this._map_xMaxValue = 360;
                    this._map_yMaxValue = this._slider_yMaxValue = 100;
                    break;

                /****************************
				 * Red                      *
				 ***************************/
                case COLOR_MODE_RED:
                    // RGB modes blend a "min" and a "max" map image by the mode channel. The four
                    // slider images are weighted per corner in UpdateSliderVisuals.
                    this._mapL1 = ColorPickerResources.map_red_min;
                    this._mapL2 = ColorPickerResources.map_red_max;
                    this._barL1 = ColorPickerResources.bar_red_bl;
                    this._barL2 = ColorPickerResources.bar_red_br;
                    this._barL3 = ColorPickerResources.bar_red_tr;
                    this._barL4 = ColorPickerResources.bar_red_tl;
                    break;

                /****************************
				 * Green                    *
				 ***************************/
                case COLOR_MODE_GREEN:
                    this._mapL1 = ColorPickerResources.map_green_min;
                    this._mapL2 = ColorPickerResources.map_green_max;
                    this._barL1 = ColorPickerResources.bar_green_bl;
                    this._barL2 = ColorPickerResources.bar_green_br;
                    this._barL3 = ColorPickerResources.bar_green_tr;
                    this._barL4 = ColorPickerResources.bar_green_tl;
                    break;

                /****************************
				 * Blue                     *
				 ***************************/
                case COLOR_MODE_BLUE:
                    this._mapL1 = ColorPickerResources.map_blue_min;
                    this._mapL2 = ColorPickerResources.map_blue_max;
                    this._barL1 = ColorPickerResources.bar_blue_bl;
                    this._barL2 = ColorPickerResources.bar_blue_br;
                    this._barL3 = ColorPickerResources.bar_blue_tr;
                    this._barL4 = ColorPickerResources.bar_blue_tl;
                    break;
            }

            // All minimums are 0; RGB maximums are set here to 255 because the first switch gave
            // RGB modes none.
            switch (colorMode)
            {
                case COLOR_MODE_HUE:
                case COLOR_MODE_SATURATION:
                case COLOR_MODE_BRIGHTNESS:
                    this._slider_yMinValue = this._map_xMinValue = this._map_yMinValue = 0;
                    break;
                case COLOR_MODE_RED:
                case COLOR_MODE_GREEN:
                case COLOR_MODE_BLUE:
                    this._slider_yMinValue = this._map_xMinValue = this._map_yMinValue = 0;
                    this._slider_yMaxValue = this._map_xMaxValue = this._map_yMaxValue = 255;
                    break;
            }

            // Invalidation is queued first, and the following calls rebuild the buffers before the
            // queued repaint runs.
            InvalidateControls();
            PositionMapAndSliderArrows();
            UpdateMapVisuals();
            UpdateSliderVisuals();
        }

        #endregion

        #region Value Changed

        /// <summary>
        /// Turns a map position into component values. y is inverted so the top edge is the
        /// maximum, e.g. in hue mode y=0 gives V=100. Which channel each axis sets depends on the
        /// mode.
        /// </summary>
        private void MapValueChanged(int xValue, int yValue)
        {
            switch (_colorMode)
            {
                case COLOR_MODE_HUE:
                    _hsvColor.S = xValue;
                    _hsvColor.V = 100 - yValue;
                    break;

                case COLOR_MODE_SATURATION:
                    _hsvColor.H = xValue;
                    _hsvColor.V = 100 - yValue;
                    break;

                case COLOR_MODE_BRIGHTNESS:
                    _hsvColor.H = xValue;
                    _hsvColor.S = 100 - yValue;
                    break;

                // Red mode: x is blue and inverted y is green, with red kept from the slider.
                case COLOR_MODE_RED:
                    _color = Color.FromArgb(_color.A, _color.R, 255 - yValue, xValue);
                    break;

                case COLOR_MODE_GREEN:
                    _color = Color.FromArgb(_color.A, 255 - yValue, _color.G, xValue);
                    break;

                case COLOR_MODE_BLUE:
                    _color = Color.FromArgb(_color.A, xValue, 255 - yValue, _color.B);
                    break;
            }

            ColorValueChanged(_colorMode);
        }

        /// <summary>
        /// Turns a slider value into the mode's component, inverted so the top is the maximum, e.g.
        /// hue mode y=0 gives H=360.
        /// </summary>
        private void SliderValueChanged(int yValue)
        {
            switch (_colorMode)
            {
                case COLOR_MODE_HUE:
                    _hsvColor.H = 360 - yValue;
                    break;

                case COLOR_MODE_SATURATION:
                    _hsvColor.S = 100 - yValue;
                    break;

                case COLOR_MODE_BRIGHTNESS:
                    _hsvColor.V = 100 - yValue;
                    break;

                case COLOR_MODE_RED:
                    _color = Color.FromArgb(_color.A, 255 - yValue, _color.G, _color.B);
                    break;

                case COLOR_MODE_GREEN:
                    _color = Color.FromArgb(_color.A, _color.R, 255 - yValue, _color.B);
                    break;

                case COLOR_MODE_BLUE:
                    _color = Color.FromArgb(_color.A, _color.R, _color.G, 255 - yValue);
                    break;
            }

            ColorValueChanged(_colorMode);
        }

        /// <summary>
        /// Changes only alpha; the value is already clamped to 0..255 by GetValueFromMousePosition.
        /// </summary>
        private void AlphaValueChanged(int valueX)
        {
            _color = Color.FromArgb(valueX, _color);
            ColorValueChanged(COLOR_MODE_ALPHA);
        }

        /// <summary>
        /// Synchronizes the two color forms and redraws. The form the edit came from is treated as
        /// the source, so an edited H, S or V value is kept rather than re-derived from RGB.
        /// </summary>
        private void ColorValueChanged(string colorMode)
        {
            switch (colorMode)
            {
                case COLOR_MODE_HUE:
                case COLOR_MODE_SATURATION:
                case COLOR_MODE_BRIGHTNESS:
                    // Alpha is not part of HSV, so it is carried over from the existing _color.
                    _color = Color.FromArgb(_color.A, _hsvColor.ToColor());
                    break;
                case COLOR_MODE_RED:
                case COLOR_MODE_GREEN:
                case COLOR_MODE_BLUE:
                case COLOR_MODE_HEX:
                    _hsvColor = HsvColor.FromColor(_color);
                    break;
            }
            // Redraw does not move the markers; callers that did not set marker positions
            // themselves call PositionMapAndSliderArrows.
            UpdateVisuals();
        }

        /// <summary>
        /// Inverse of MapValueChanged and SliderValueChanged: converts the current color back into
        /// slider and map values, then into pixel positions for all three markers.
        /// </summary>
        private void PositionMapAndSliderArrows()
        {
            int SliderValue = 0;

            switch (_colorMode)
            {
                case COLOR_MODE_HUE:
                    SliderValue = 360 - _hsvColor.H;
                    break;
                case COLOR_MODE_SATURATION:
                    SliderValue = 100 - _hsvColor.S;
                    break;
                case COLOR_MODE_BRIGHTNESS:
                    SliderValue = 100 - _hsvColor.V;
                    break;
                case COLOR_MODE_RED:
                    SliderValue = 255 - _color.R;
                    break;
                case COLOR_MODE_GREEN:
                    SliderValue = 255 - _color.G;
                    break;
                case COLOR_MODE_BLUE:
                    SliderValue = 255 - _color.B;
                    break;
            }


            //New Map Values
            int xValue = 0, yValue = 0;
            switch (_colorMode)
            {
                case COLOR_MODE_HUE:
                    xValue = _hsvColor.S;
                    yValue = 100 - _hsvColor.V;
                    break;
                case COLOR_MODE_SATURATION:
                    xValue = _hsvColor.H;
                    yValue = 100 - _hsvColor.V;
                    break;
                case COLOR_MODE_BRIGHTNESS:
                    xValue = _hsvColor.H;
                    yValue = 100 - _hsvColor.S;
                    break;
                case COLOR_MODE_RED:
                    xValue = _color.B;
                    // RGB map y uses 256 - channel, so channel 0 gives 256, which is at or above
                    // the 255 maximum and lands on the last pixel; channel 255 gives 1.
                    yValue = 256 - _color.G;
                    break;
                case COLOR_MODE_GREEN:
                    xValue = _color.B;
                    yValue = 256 - _color.R;
                    break;
                case COLOR_MODE_BLUE:
                    xValue = _color.R;
                    yValue = 256 - _color.G;
                    break;
            }

            SetSliderPositionFromValue(SliderValue);
            SetMapPositionFromValue(xValue, yValue);
            SetAlphaPositionFromValue(_color.A);

            InvalidateControls();
        }

        #endregion

        #region Update Visuals

        /// <summary>
        /// Rebuilds the preview, both buffers and the text boxes; the controls repaint when
        /// invalidated.
        /// </summary>
        private void UpdateVisuals()
        {
            UpdatePreview();
            UpdateSliderVisuals();
            UpdateMapVisuals();
            UpdateTextValues();
        }

        private void UpdatePreview()
        {
            controlPreview.BackColor = _color;
        }

        /// <summary>
        /// Sets the bar background or layer opacities for the current mode, then redraws _barBuf
        /// from scratch.
        /// </summary>
        private void UpdateSliderVisuals()
        {
            switch (_colorMode)
            {
                case COLOR_MODE_HUE:
                    break;

                case COLOR_MODE_SATURATION:
                    // Saturation mode: the bar background is the current hue and brightness at
                    // full saturation, under the saturation gradient.
                    Color coloHue = HsvColor.ToColor(Convert.ToDouble(_hsvColor.H), 100, Convert.ToDouble(_hsvColor.V));
                    controlBar.BackColor = coloHue;
                    break;

                case COLOR_MODE_BRIGHTNESS:
                    // Brightness mode: the bar background is the current hue and saturation at
                    // full brightness.
                    Color coloBrightness = HsvColor.ToColor(Convert.ToDouble(_hsvColor.H), Convert.ToDouble(_hsvColor.S), 100);
                    controlBar.BackColor = coloBrightness;
                    break;

                case COLOR_MODE_RED:
                case COLOR_MODE_GREEN:
                case COLOR_MODE_BLUE:
                    // primaryA is the channel on the map's x axis and primaryB the one on its y
                    // axis, matching MapValueChanged for each RGB mode; both are turned into
                    // percentages of 256.
                    float primaryA = (_colorMode == COLOR_MODE_BLUE ? _color.R : _color.B);
                    float primaryB = (_colorMode == COLOR_MODE_GREEN ? _color.R : _color.G);
                    float primaryApercent = (primaryA / 256) * 100;
                    float primaryBpercent = (primaryB / 256) * 100;
                    float invPrimaryApercent = ((256 - primaryA) / 256) * 100;
                    float invPrimaryBpercent = ((256 - primaryB) / 256) * 100;

                    // Each corner image gets the smaller of its two percentages: bottom-left uses
                    // both inverted, bottom-right A with inverted B, top-right both, top-left
                    // inverted A with B. With A=B=0, bottom-left is 100 and the other three are 0.
                    _barL1_Alpha = invPrimaryBpercent > invPrimaryApercent ? invPrimaryApercent : invPrimaryBpercent;
                    _barL2_Alpha = invPrimaryBpercent > primaryApercent ? primaryApercent : invPrimaryBpercent;
                    _barL3_Alpha = primaryBpercent > primaryApercent ? primaryApercent : primaryBpercent;
                    _barL4_Alpha = primaryBpercent > invPrimaryApercent ? invPrimaryApercent : primaryBpercent;
                    break;
            }

            // The previous buffer is disposed before replacing it, since this runs on every color
            // change.
            if (_barBuf != null)
                _barBuf.Dispose();

            _barBuf = new Bitmap(controlBar.Width, controlBar.Height);
            using (Graphics g = Graphics.FromImage(_barBuf))
            {
                using (Brush brush = new SolidBrush(this.BackColor))
                    g.FillRectangle(brush, 0, 0, controlBar.Width, controlBar.Height);

                // Black frame one pixel outside the inner area of the bar.
                g.DrawRectangle(Pens.Black, (BAR_MARGIN - 1), (BAR_MARGIN - 1), controlBar.Width - (BAR_MARGIN * 2) + 1, controlBar.Height - (BAR_MARGIN * 2) + 1);

                using (Brush brush = new SolidBrush(controlBar.BackColor))
                    g.FillRectangle(brush, BAR_MARGIN, BAR_MARGIN, controlBar.Width - (BAR_MARGIN * 2), controlBar.Height - (BAR_MARGIN * 2));

                // Layers are blended in order over the background; null layers or those with zero
                // opacity are skipped.
                DrawImageWithAlpha(g, _barL1, _barL1_Alpha, BAR_MARGIN, BAR_MARGIN);
                DrawImageWithAlpha(g, _barL2, _barL2_Alpha, BAR_MARGIN, BAR_MARGIN);
                DrawImageWithAlpha(g, _barL3, _barL3_Alpha, BAR_MARGIN, BAR_MARGIN);
                DrawImageWithAlpha(g, _barL4, _barL4_Alpha, BAR_MARGIN, BAR_MARGIN);
            }
        }

        /// <summary>
        /// Sets the map background or top-layer opacity for the current mode, then rebuilds _mapBuf
        /// the same way as the slider buffer.
        /// </summary>
        private void UpdateMapVisuals()
        {
            switch (_colorMode)
            {
                case COLOR_MODE_HUE:
                    // Hue mode: the background is the pure hue, fully saturated and bright, under
                    // the map_hue overlay.
                    Color colo = HsvColor.ToColor(Convert.ToDouble(_hsvColor.H), 100, 100);
                    controlMap.BackColor = colo;
                    break;

                case COLOR_MODE_SATURATION:
                    // At saturation 0 the overlay is fully opaque; at 100 it disappears.
                    _mapL2_Alpha = 100 - _hsvColor.S;
                    break;

                case COLOR_MODE_BRIGHTNESS:
                    _mapL2_Alpha = _hsvColor.V;
                    break;

                case COLOR_MODE_RED:
                    // Integer math, so channel 255 gives 25500 / 256 = 99 and 128 gives 50.
                    _mapL2_Alpha = _color.R * 100 / 256;
                    break;

                case COLOR_MODE_GREEN:
                    _mapL2_Alpha = _color.G * 100 / 256;
                    break;

                case COLOR_MODE_BLUE:
                    _mapL2_Alpha = _color.B * 100 / 256;
                    break;
            }

            if (_mapBuf != null)
                _mapBuf.Dispose();

            _mapBuf = new Bitmap(controlMap.Width, controlMap.Height);
            using (Graphics g = Graphics.FromImage(_mapBuf))
            {
                using (Brush brush = new SolidBrush(this.BackColor))
                    g.FillRectangle(brush, 0, 0, controlMap.Width, controlMap.Height);

                g.DrawRectangle(Pens.Black, (MAP_MARGIN - 1), (MAP_MARGIN - 1),
                    controlMap.Width - (MAP_MARGIN * 2) + 1,
                    controlMap.Height - (MAP_MARGIN * 2) + 1);

                using (Brush brush = new SolidBrush(controlMap.BackColor))
                    g.FillRectangle(brush, MAP_MARGIN, MAP_MARGIN, controlMap.Width - (MAP_MARGIN * 2), controlMap.Height - (MAP_MARGIN * 2));

                // The base layer is always opaque; only _mapL2 fades.
                DrawImageWithAlpha(g, _mapL1, 100, MAP_MARGIN, MAP_MARGIN);
                DrawImageWithAlpha(g, _mapL2, _mapL2_Alpha, MAP_MARGIN, MAP_MARGIN);
            }
        }

        /// <summary>
        /// Draws an image at its natural size with its alpha channel multiplied by alpha / 100.
        /// </summary>
        private static void DrawImageWithAlpha(Graphics g, Bitmap img, float alpha, int x, int y)
        {
            if (img == null || alpha == 0)
                return;

            // Identity color matrix except the alpha-row scale, so RGB is kept and only opacity
            // changes.
            float[][] ptsArray =
			{
				new float[] { 1, 0, 0, 0, 0 },
				new float[] { 0, 1, 0, 0, 0 },
				new float[] { 0, 0, 1, 0, 0 },
				new float[] { 0, 0, 0, (alpha / 100), 0 },
				new float[] { 0, 0, 0, 0, 1 }
			};

            ColorMatrix clrMatrix = new ColorMatrix(ptsArray);
            ImageAttributes imgAttrib = new ImageAttributes();
            imgAttrib.SetColorMatrix(clrMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

            g.DrawImage(img, new Rectangle(x, y, img.Width, img.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttrib);
        }

        #endregion

        #region Position References

        /// <summary>
        /// Uses the bar's inner height, its height minus the 22 pixels of top and bottom margins.
        /// </summary>
        private void SetSliderPositionFromValue(int sliderValue)
        {
            this._sliderPointY = GetArrowPositionFromValue(sliderValue, this._slider_yMinValue, this._slider_yMaxValue, this.controlBar.Height - ((MAP_MARGIN + 2) * 2));
        }

        private void SetMapPositionFromValue(int x, int y)
        {
            _mapPointX = GetArrowPositionFromValue(x, _map_xMinValue, _map_xMaxValue, this.controlMap.Width - (MAP_MARGIN * 2));
            _mapPointY = GetArrowPositionFromValue(y, _map_yMinValue, _map_yMaxValue, this.controlMap.Height - (MAP_MARGIN * 2));
        }

        private void SetAlphaPositionFromValue(int x)
        {
            _alphaPointX = GetArrowPositionFromValue(x, 0, 255, controlAlpha.Width - (ALPHA_MARGIN * 2));
        }

        private void InvalidateControls()
        {
            this.controlMap.Invalidate();
            this.controlBar.Invalidate();
            this.controlAlpha.Invalidate();
        }

        #endregion

        /// <summary>
        /// The marker is set directly from the clamped mouse pixel, so it follows the cursor
        /// exactly. The component values are then computed from that pixel. The slider arrow is not
        /// repositioned here.
        /// </summary>
        private void SetMapFromMousePosition(int x, int y)
        {
            _mapPointX = RemoveMapMargin(x, MAP_MARGIN, this.controlMap.Width - (MAP_MARGIN * 2));
            _mapPointY = RemoveMapMargin(y, MAP_MARGIN, this.controlMap.Height - (MAP_MARGIN * 2));

            // Converts the clamped pixel into a value on the mode's range, e.g. pixel 100 of 200
            // on 0..360 gives 180.
            int xValue = GetValueFromMousePosition(_mapPointX, _map_xMinValue, _map_xMaxValue, this.controlMap.Width - (MAP_MARGIN * 2));
            int yValue = GetValueFromMousePosition(_mapPointY, _map_yMinValue, _map_yMaxValue, this.controlMap.Height - (MAP_MARGIN * 2));

            // Sets keyboard focus to this control so that Delete/Dell doesn't clear any other text box.
            this.controlMap.Focus();

            // Updates the color and redraws the buffers and text before the repaint is requested.
            MapValueChanged(xValue, yValue);

            InvalidateControls();
        }

        private void SetSliderFromMousePosition(int x, int y)
        {
            // Mouse y is taken relative to the bar's inner area and clamped into it.
            _sliderPointY = RemoveMapMargin(y, BAR_MARGIN, this.controlBar.Height - ((MAP_MARGIN + 2) * 2));

            int yValue = GetValueFromMousePosition(_sliderPointY, _slider_yMinValue, _slider_yMaxValue, this.controlBar.Height - ((MAP_MARGIN + 2) * 2));

            // Sets keyboard focus to this control so that Delete/Dell doesn't clear any other text box.
            this.controlBar.Focus();

            SliderValueChanged(yValue);

            InvalidateControls();
        }

        /// <summary>
        /// Same as the map path on one axis; 0..255 maps directly to the alpha channel.
        /// </summary>
        private void SetAlphaFromMousePosition(int x, int y)
        {
            _alphaPointX = RemoveMapMargin(x, ALPHA_MARGIN, this.controlAlpha.Width - (ALPHA_MARGIN * 2));

            int a = GetValueFromMousePosition(_alphaPointX, 0, 255, this.controlAlpha.Width - (ALPHA_MARGIN * 2));

            // Sets keyboard focus to this control so that Delete/Dell doesn't clear any other text box.
            this.controlAlpha.Focus();

            AlphaValueChanged(a);

            InvalidateControls();
        }

        /// <summary>
        /// Shifts a coordinate so the margin edge is 0 and clamps it into 0..max, e.g. x=5 with
        /// margin 9 gives 0.
        /// </summary>
        public static int RemoveMapMargin(int n, int min, int max)
        {
            n -= min;
            if (n < 0)
                n = 0;
            else if (n > max)
                n = max;
            return n;
        }

        /// <summary>
        /// Converts a value to a pixel offset in an area controlSize pixels long. Values at or
        /// below the minimum give 0, and at or above the maximum give controlSize - 1.
        /// </summary>
        public static int GetArrowPositionFromValue(int nValue, int nMinValue, int nMaxValue, int controlSize)
        {
            double position = 0;
            if (nValue <= nMinValue)
            {
                position = 0;
            }
            else if (nValue >= nMaxValue)
            {
                position = controlSize - 1;
            }
            else
            {
                //Normalizing to always make (nMinValue == 0) calcs
                double nMaximumNormalized = nMaxValue;
                // With min 0 the divisor becomes max + 1 and the result is shifted by one pixel at
                // the end. For example, value 50 in 0..100 over 200 pixels gives 50 / 101 * 200 =
                // 99.0, truncated to 99, then 100.
                if (nMinValue < 1) { nMaximumNormalized += Math.Abs(nMinValue) + 1; }
                if (nValue < 1) { nValue += 1; }

                position = ((nValue / nMaximumNormalized) * controlSize);

                // The pixel is compared with the divisor minus one, which is max when min is 0; on
                // a match the position is set to the divisor instead of the truncated pixel.
                if ((int)position == (nMaximumNormalized - 1))
                    position = nMaximumNormalized;
                else
                    position = (int)position;

                if (nMinValue < 1)
                    position -= Math.Abs(nMinValue) - 1;
            }
            return (int)position;
        }

        /// <summary>
        /// Linear inverse of the arrow mapping: min + offset / size * (max - min), truncated toward
        /// zero and clamped to the range.
        /// </summary>
        public static int GetValueFromMousePosition(int offset, int nMinValue, int nMaxValue, int controlSize)
        {
            int value = nMinValue + (int)(((double)offset / (double)controlSize) * (nMaxValue - nMinValue));

            if (value < nMinValue)
                value = nMinValue;
            else if (value > nMaxValue)
                value = nMaxValue;

            return value;
        }

        #region Extras

        /// <summary>
        /// Converts a 0..255 alpha to the 0..100 percentage shown in the alpha box; 255 gives 100
        /// and 0 gives 0.
        /// </summary>
        public static byte ToAlphaPercentage(byte a)
        {
            return (byte)MathHelper.RoundedIntegerDivision(a * 100, 255);
        }

        /// <summary>
        /// Converts a 0..100 percentage back to a 0..255 alpha; 100 gives 255 and 0 gives 0.
        /// </summary>
        public static byte FromAlphaPercentage(byte a)
        {
            byte value = (byte)MathHelper.RoundedIntegerDivision(a * 255, 100);
            return value;
        }

        #endregion

        /// <summary>
        /// Each double-click handler raises Confirmed only when someone has subscribed.
        /// </summary>
        private void controlMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.Confirmed != null)
                this.Confirmed(this, EventArgs.Empty);
        }

        private void controlBar_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.Confirmed != null)
                this.Confirmed(this, EventArgs.Empty);
        }

        private void controlPreview_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.Confirmed != null)
                this.Confirmed(this, EventArgs.Empty);
        }

        private void controlAlpha_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.Confirmed != null)
                this.Confirmed(this, EventArgs.Empty);
        }

        #endregion
    }
}
