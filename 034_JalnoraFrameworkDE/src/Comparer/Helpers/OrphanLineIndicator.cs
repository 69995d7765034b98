/*
 * Marks orphan lines in a SyntaxEditor view. It is a span indicator named "Orphan" that accepts
 * zero-length ranges and leaves the font unchanged. After the base marks are drawn, it fills the
 * line with the comparer's orphan-side brush.
 */
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE.Comparer.Helpers
{
    public class OrphanLineIndicator : SpanIndicator
    {
        public OrphanLineIndicator() : base("Orphan")
        {
        }

        protected override bool AllowZeroLength
        {
            get { return true; }
        }

        protected override void DrawMarks(PaintEventArgs e, EditorView view, Rectangle bounds, int displayLineIndex, TextRange textRange)
        {
            base.DrawMarks(e, view, bounds, displayLineIndex, textRange);
            // The width view.Bounds.Width - bounds.X reaches from the mark's left edge to the
            // view's right edge. For example, an X of 40 in a 500-wide view fills 460 pixels.
            e.Graphics.FillRectangle(UIServices.Comparer.ColorOptions.OrphanEmptySideBackBrush, bounds.X, bounds.Y, view.Bounds.Width - bounds.X, bounds.Height); 
        }

        public override bool HasFontChange
        {
            get { return false; }
        }
    }
}
