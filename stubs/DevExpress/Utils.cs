// Stand-in for DevExpress.Utils and DevExpress.Utils.Drawing: appearances, the graphics cache the
// custom-draw events hand out, keyboard shortcuts and the tooltip controller.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public enum HorzAlignment { Default, Near, Center, Far }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        private Color m_BackColor = Color.Empty;
        private Color m_ForeColor = Color.Empty;
        private Font m_Font;
        private readonly AppearanceOptions m_Options = new AppearanceOptions();
        private readonly TextOptions m_TextOptions = new TextOptions();

        public AppearanceOptions Options { get { return m_Options; } }
        public TextOptions TextOptions { get { return m_TextOptions; } }
        public Color BackColor { get { return m_BackColor; } set { m_BackColor = value; m_Options.UseBackColor = true; } }
        public Color ForeColor { get { return m_ForeColor; } set { m_ForeColor = value; m_Options.UseForeColor = true; } }
        public Font Font
        {
            get { return m_Font ?? Control.DefaultFont; }
            set { m_Font = value; m_Options.UseFont = true; }
        }

        internal AppearanceObject Clone()
        {
            AppearanceObject copy = new AppearanceObject();
            copy.m_BackColor = m_BackColor;
            copy.m_ForeColor = m_ForeColor;
            copy.m_Font = m_Font;
            copy.m_Options.UseBackColor = m_Options.UseBackColor;
            copy.m_Options.UseForeColor = m_Options.UseForeColor;
            copy.m_Options.UseFont = m_Options.UseFont;
            return copy;
        }

        /// <summary>
        /// This stub always draws left aligned, vertically centred and cut with an ellipsis,
        /// ignoring TextOptions and BackColor, whereas DevExpress lays the text out by the
        /// appearance's text options.
        /// </summary>
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            Color color = m_ForeColor.IsEmpty ? SystemColors.WindowText : m_ForeColor;
            TextRenderer.DrawText(cache.Graphics, text ?? string.Empty, Font, bounds, color,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }

    /// <summary>Format a repository item uses to turn an edit value into text.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null)
                return string.Empty;
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable)
                return ((IFormattable)value).ToString(FormatString, null);
            return value.ToString();
        }
    }

    public class KeyShortcut
    {
        private readonly Keys m_Key;

        public KeyShortcut(Shortcut shortcut)
        {
            m_Key = (Keys)shortcut;
        }

        public KeyShortcut(Keys key)
        {
            m_Key = key;
        }

        public Keys Key { get { return m_Key; } }

        public bool IsMatch(Keys keyData)
        {
            return m_Key != Keys.None && keyData == m_Key;
        }
    }

    /// <summary>Mouse event arguments a listener can mark handled, which stops the control's own reaction.</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta) { }

        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }

    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text, string title, ToolTipIconType iconType)
        {
            Object = obj;
            Text = text;
            Title = title;
            IconType = iconType;
        }

        public object Object { get; private set; }
        public string Text { get; private set; }
        public string Title { get; private set; }
        public ToolTipIconType IconType { get; private set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point controlMousePosition)
        {
            SelectedControl = control;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Asks its listeners what lies under the mouse of a control and shows their text as a tooltip.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip m_ToolTip = new ToolTip();
        private object m_ShownObject;

        public ToolTipController() { }

        public ToolTipController(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>
        /// In this stub the tip appears at once, with no initial delay, unlike the DevExpress
        /// controller, which waits its InitialDelay before it shows a tip.
        /// </summary>
        public void ProcessMouseMove(Control control, Point point)
        {
            ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, point);
            if (GetActiveObjectInfo != null)
                GetActiveObjectInfo(this, args);

            ToolTipControlInfo info = args.Info;
            if (info == null)
            {
                HideHint(control);
                return;
            }
            // The tip is shown again only when the object under the mouse changes.
            if (!Equals(info.Object, m_ShownObject))
            {
                m_ShownObject = info.Object;
                m_ToolTip.ToolTipTitle = info.Title ?? string.Empty;
                m_ToolTip.ToolTipIcon = info.IconType == ToolTipIconType.Information ? ToolTipIcon.Info
                    : info.IconType == ToolTipIconType.Error ? ToolTipIcon.Error
                    : info.IconType == ToolTipIconType.Warning ? ToolTipIcon.Warning : ToolTipIcon.None;
                m_ToolTip.Show(info.Text ?? string.Empty, control, point.X + 12, point.Y + 18);
            }
        }

        public void HideHint(Control control)
        {
            if (m_ShownObject != null)
            {
                m_ShownObject = null;
                m_ToolTip.Hide(control);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_ToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    /// <summary>Wraps the Graphics a paint event draws on.</summary>
    public class GraphicsCache : IDisposable
    {
        private readonly Graphics m_Graphics;

        public GraphicsCache(Graphics graphics)
        {
            m_Graphics = graphics;
        }

        public Graphics Graphics { get { return m_Graphics; } }

        public void FillRectangle(Brush brush, Rectangle rect)
        {
            m_Graphics.FillRectangle(brush, rect);
        }

        /// <summary>
        /// Disposing does nothing in this stub, while the DevExpress GraphicsCache frees the pens,
        /// brushes and fonts it has cached.
        /// </summary>
        public void Dispose() { }
    }
}
