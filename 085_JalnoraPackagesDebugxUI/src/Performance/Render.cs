/*
 * Paints the source editor's line-number margin background, then draws light grey vertical
 * dividers between the time, hits and percent columns. It reads the show flags of its parent tool
 * window, and its offsets of 90 and 33 pixels match the column widths SetSource adds to the
 * margin.
 */
using ActiproSoftware.SyntaxEditor;
using System.Windows.Forms;
using System.Drawing;

namespace Jalnora.Packages.Debugx.UI.Performance
{
    public class Render : VisualStudio2005SyntaxEditorRenderer
    {
        PerformanceResultToolwindow m_parent;
        internal Render(PerformanceResultToolwindow parent)
        {
            m_parent = parent;
        }

        public override void DrawLineNumberMarginBackground(PaintEventArgs e, Rectangle bounds, EditorView view)
        {
            using (Pen p = new Pen(Color.LightGray))
            {

                // With times, hits and percents all shown, dividers fall at X + 90 and X + 123;
                // with only hits and percents, at X + 33; a single column gets none.
                base.DrawLineNumberMarginBackground(e, bounds, view);
                if (m_parent.m_showTimes)
                {
                    if (m_parent.m_showHits || m_parent.m_showPercents)
                    {
                        e.Graphics.DrawLine(p,
                            new Point(bounds.X + 90, bounds.Y),
                            new Point(bounds.X + 90, bounds.Bottom));
                        if (m_parent.m_showHits && m_parent.m_showPercents)
                        {
                            e.Graphics.DrawLine(p,
                                new Point(bounds.X + 90 + 33, bounds.Y),
                                new Point(bounds.X + 90 + 33, bounds.Bottom));
                        }
                    }
                }
                else if (m_parent.m_showHits && m_parent.m_showPercents)
                {
                    e.Graphics.DrawLine(p,
                        new Point(bounds.X + 33, bounds.Y),
                        new Point(bounds.X + 33, bounds.Bottom));
                }
            }
        }

    }
}
