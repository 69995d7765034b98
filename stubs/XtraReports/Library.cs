// Stand-in for the members of the XtraReports library that part 135's own classes (compiled into this assembly)
// stand on: the controls' script slots (XRScriptsBase, XRControlScripts, XRSummary's event methods, the script
// language and the method text a script slot starts with), the script editor and converter named by their
// attributes, the rendered brick's data (value, URL, bookmark, child bricks, style) and its bounds, loading a
// report's layout from a stream, the rich-text controls, the message box and the web-host check.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.Data.Filtering
{
}

namespace DevExpress.XtraReports
{
    public enum ScriptLanguage { CSharp, VisualBasic, JScript }
}

namespace DevExpress.XtraReports.Native
{
    /// <summary>The text of an empty method a script slot starts with, in the report's script language.</summary>
    public static class ScriptGenerator
    {
        public static string GenerateMethod(MethodInfo method, string name, ScriptLanguage language)
        {
            StringBuilder text = new StringBuilder();
            ParameterInfo[] parameters = method == null ? new ParameterInfo[0] : method.GetParameters();
            switch (language)
            {
                case ScriptLanguage.VisualBasic:
                    text.Append("Private Sub ").Append(name).Append("(");
                    for (int i = 0; i < parameters.Length; i++)
                        text.Append(i > 0 ? ", " : "").Append("ByVal ").Append(parameters[i].Name).Append(" As ").Append(parameters[i].ParameterType.FullName);
                    text.Append(")\r\n\r\nEnd Sub");
                    break;
                case ScriptLanguage.JScript:
                    text.Append("function ").Append(name).Append("(");
                    for (int i = 0; i < parameters.Length; i++)
                        text.Append(i > 0 ? ", " : "").Append(parameters[i].Name).Append(" : ").Append(parameters[i].ParameterType.FullName);
                    text.Append(") {\r\n\r\n}");
                    break;
                default:
                    text.Append("private void ").Append(name).Append("(");
                    for (int i = 0; i < parameters.Length; i++)
                        text.Append(i > 0 ? ", " : "").Append(parameters[i].ParameterType.FullName).Append(" ").Append(parameters[i].Name);
                    text.Append(") {\r\n\r\n}");
                    break;
            }
            return text.ToString();
        }
    }
}

namespace DevExpress.Utils.Design
{
    /// <summary>Shows an object's properties as expandable sub-properties.</summary>
    public class UniversalTypeConverterEx : ExpandableObjectConverter
    {
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>The look of a control or dialog (the stand-in draws the system's look).</summary>
    public class UserLookAndFeel
    {
    }
}

namespace DevExpress.XtraEditors
{
    public static class XtraMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}

namespace DevExpress.XtraPrinting.Native
{
    public static class PSNativeMethods
    {
        /// <summary>True inside an ASP.NET application domain.</summary>
        public static bool AspIsRunning
        {
            get { return AppDomain.CurrentDomain.GetData(".appVPath") != null; }
        }
    }

    public static class VisualBrickHelper
    {
        /// <summary>The brick's bounds, from document units to the given resolution.</summary>
        public static Rectangle GetBrickBounds(VisualBrick brick, float dpi)
        {
            return Rectangle.Round(GraphicsUnitConverter.Convert(brick.Rect, GraphicsDpi.Document, dpi));
        }
    }
}

namespace DevExpress.XtraPrinting
{
    public class BookmarkInfo
    {
        public string Bookmark { get; set; }
    }

    /// <summary>The appearance a brick is drawn with.</summary>
    public class BrickStyle
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide Borders { get; set; }
        public int BorderWidth { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public PaddingInfo Padding { get; set; }
        public BrickStringFormat StringFormat { get; set; }
    }

    public class BrickStringFormat
    {
        public BrickStringFormat(StringFormat value) { Value = value; }
        public StringFormat Value { get; private set; }
    }

    public partial class VisualBrick
    {
        private readonly List<VisualBrick> bricks = new List<VisualBrick>();
        private BookmarkInfo bookmarkInfo;

        public object Value { get; set; }
        public string Url { get; set; }
        public BookmarkInfo BookmarkInfo { get { return bookmarkInfo ?? (bookmarkInfo = new BookmarkInfo()); } }
        public IList<VisualBrick> Bricks { get { return bricks; } }
        public BrickStyle Style { get; set; }
        /// <summary>Where the brick was drawn last (document units).</summary>
        public RectangleF Rect { get; set; }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XRControlStyle : BrickStyle
    {
    }

    /// <summary>The script slots of a report object (the code run on its events).</summary>
    public class XRScriptsBase
    {
    }

    /// <summary>A control's script slots: the code of each of its events.</summary>
    public class XRControlScripts : XRScriptsBase
    {
        protected string draw = string.Empty, htmlItemCreated = string.Empty, previewClick = string.Empty,
            previewDoubleClick = string.Empty, previewMouseDown = string.Empty, previewMouseMove = string.Empty,
            previewMouseUp = string.Empty, sizeChanged = string.Empty, textChanged = string.Empty,
            locationChanged = string.Empty, parentChanged = string.Empty, printOnPage = string.Empty;

        public XRControlScripts(XRControl control) { Control = control; }

        protected XRControl Control { get; private set; }

        [DefaultValue("")] public virtual string OnDraw { get { return draw; } set { draw = value; } }
        [DefaultValue("")] public virtual string OnHtmlItemCreated { get { return htmlItemCreated; } set { htmlItemCreated = value; } }
        [DefaultValue("")] public virtual string OnPreviewClick { get { return previewClick; } set { previewClick = value; } }
        [DefaultValue("")] public virtual string OnPreviewDoubleClick { get { return previewDoubleClick; } set { previewDoubleClick = value; } }
        [DefaultValue("")] public virtual string OnPreviewMouseDown { get { return previewMouseDown; } set { previewMouseDown = value; } }
        [DefaultValue("")] public virtual string OnPreviewMouseMove { get { return previewMouseMove; } set { previewMouseMove = value; } }
        [DefaultValue("")] public virtual string OnPreviewMouseUp { get { return previewMouseUp; } set { previewMouseUp = value; } }
        [DefaultValue("")] public virtual string OnSizeChanged { get { return sizeChanged; } set { sizeChanged = value; } }
        [DefaultValue("")] public virtual string OnTextChanged { get { return textChanged; } set { textChanged = value; } }
        [DefaultValue("")] public virtual string OnLocationChanged { get { return locationChanged; } set { locationChanged = value; } }
        [DefaultValue("")] public virtual string OnParentChanged { get { return parentChanged; } set { parentChanged = value; } }
        [DefaultValue("")] public virtual string OnPrintOnPage { get { return printOnPage; } set { printOnPage = value; } }
    }

    /// <summary>A summary of a control's values; its scripts start from the signatures of EventMethods.</summary>
    public class XRSummary
    {
        public class EventMethods
        {
            void RowChanged(object sender, EventArgs e) { }
            void GetResult(object sender, EventArgs e) { }
            void Reset(object sender, EventArgs e) { }
        }
    }

    public enum RtfRenderingMode { Default, Legacy }

    /// <summary>A control showing rich text (its RTF drawn as plain text by the label brick).</summary>
    public class XRRichTextBase : XRLabel
    {
        public string Rtf { get; set; }
    }

    public class XRRichTextBoxBase : XRRichTextBase
    {
    }

    public class XRRichText : XRRichTextBase
    {
    }

    public partial class XtraReport
    {
        /// <summary>Reads the report's layout from the stream into this report, which it gives back.</summary>
        internal void LoadLayoutInternal(Stream stream, ref XtraReport report, bool checkVersion)
        {
            LoadLayout(stream);
            report = this;
        }

        public event EventHandler FillEmptySpace;
    }

    public partial class XtraReportBase
    {
        public event EventHandler DataSourceRowChanged;
    }
}

namespace DevExpress.XtraReports.Design
{
    /// <summary>Edits a script slot's code in a text box (the property grid's editor of the scripts).</summary>
    public class ScriptEditor : System.Drawing.Design.UITypeEditor
    {
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (Form dialog = new Form { Text = "Script", Width = 500, Height = 400, StartPosition = FormStartPosition.CenterParent })
            using (TextBox box = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, Text = value as string ?? string.Empty })
            using (Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK })
            {
                dialog.Controls.Add(box);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = null;
                return dialog.ShowDialog() == DialogResult.OK ? box.Text : value;
            }
        }
    }
}
