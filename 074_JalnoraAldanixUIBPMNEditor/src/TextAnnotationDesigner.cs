/*
 * Draws an editable text annotation: a gradient background with a bracket on its left side, and a
 * wrapped multi-line text shape inset by a fixed margin. The group bounds and the text shape's
 * bounds are kept in step in both directions. ComputeBounds grows the text bounds by the margin,
 * and RescaleChildren shrinks the group bounds by it. Text is copied from the TextAnnotation model
 * on initialization and after every model update, and editing starts on a plain double-click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Northwoods.Go;

using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.Diagram;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
    [Serializable]
    public class TextAnnotationDesigner : ArtifactDesigner
    {
        public TextAnnotationDesigner()
            : this(new TextAnnotation())
        {
        }

        public TextAnnotationDesigner(TextAnnotation annotation)
            : base(annotation)
        {
            // The child is built while Initializing is set and laid out once after the flag is
            // cleared.
            Initializing = true;
            Editable = true;
            m_TextShape = new TextShape();
            // The text wraps and clips inside a fixed box and cannot be selected by itself.
            m_TextShape.AutoResizes = false;
            m_TextShape.Multiline = true;
            m_TextShape.Wrapping = true;
            m_TextShape.Clipping = true;
            m_TextShape.Selectable = false;
            m_TextShape.TransparentBackground = true;
            m_TextShape.AllowsCtrlReturnOnEdit = true;
            m_TextShape.AllowsReturnOnEdit = false;
            m_TextShape.AllowsTabOnEdit = true;
            InsertBefore(null, m_TextShape);


            Initializing = false;
            LayoutChildren(null); // to arrange the now initialized children
        }

        public override RectangleF Bounds
        {
            get
            {
                return base.Bounds;
            }
            set
            {
                // Every assigned bounds is rounded to whole units; e.g. (10.4, 5.6, 99.5, 20.2)
                // becomes (10, 6, 100, 20).
                base.Bounds = new RectangleF((float)Math.Round(value.X), (float)Math.Round(value.Y), 
                    (float)Math.Round(value.Width), (float)Math.Round(value.Height));
            }

        }

        public override void InitializeFromModel()
        {
            base.InitializeFromModel();
            UpdateText();
        }

        public override void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
        {
            base.UpdateFromModel(args);
            UpdateText();
        }

        public override void Paint(Graphics g, GoView view)
        {
            RectangleF r = this.Bounds;
            float width;
            width = (float)Math.Round(r.Width); // Rounding to deal with floats aprox. error
            float height = (float)Math.Round(r.Height); // Rounding to deal with floats aprox. error
            float x = (float)Math.Round(r.X); // Not needed but just to keep the Rectangle well initialized
            float y = (float)Math.Round(r.Y); // Not needed but just to keep the Rectangle well initialized
            // Nothing custom is drawn for empty or negative sizes, but the base painting below
            // still runs.
            if ((width > 0) && (height > 0))
            {
                RectangleF rfBackGround = new RectangleF(x, y, width, height);
                // The background is inset by 2 on each side and skipped if that leaves no area, as
                // with a width of 4 or less.
                rfBackGround.Inflate(-2, -2);
                if ((rfBackGround.Width > 0) && (rfBackGround.Height > 0))
                {
                    using (Brush brush2 = new LinearGradientBrush(rfBackGround,
                        Color.White, Color.FromArgb(90, 200, 200, 200), LinearGradientMode.Horizontal))
                    {
                        g.FillRectangle(brush2, rfBackGround);
                    }
                }
                // The bracket covers the full left edge, with top and bottom arms a tenth of the
                // width long; e.g. 12 units for a width of 120.
                GraphicsPath linePath = new GraphicsPath();
                linePath.AddLine(x + (float)Math.Round(width / 10), y, x, y);
                linePath.AddLine(x, y, x, y + height);
                linePath.AddLine(x, y + height, x + (float)Math.Round(width / 10), y + height);
                using (Pen pen = new Pen(Color.Black, 1))
                {
                    g.DrawPath(pen, linePath);
                }
            }

            base.Paint(g, view);
        }

        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            // Editing needs both this object and the view to allow it, and no Shift or Control
            // modifier; otherwise false leaves the click unhandled.
            if (!CanEdit())
                return false;
            if (!view.CanEditObjects())
                return false;
            if (evt.Shift || evt.Control)
                return false;
            DoBeginEdit(view);

            return true;
        }

        public override bool OnSingleClick(GoInputEventArgs evt, GoView view)
        {
            return false; // may occur on Mouse Down
        }

        protected override void CopyChildren(GoGroup newgroup, GoCopyDictionary env)
        {
            base.CopyChildren(newgroup, env);
            
            TextAnnotationDesigner newDesigner = (TextAnnotationDesigner)newgroup;
            // The copy's text shape is looked up in the copy dictionary so that it refers to the
            // copied child.
            newDesigner.m_TextShape = (TextShape)env[m_TextShape];
        }

        protected override void RescaleChildren(RectangleF old)
        {
            // Skipped when the previous bounds had no area. Otherwise the text box is the new
            // bounds shrunk by the margin; e.g. (0,0,100,40) gives (3,3,94,34).
            if (old.Width > 0 && old.Height > 0)
            {
                if (m_TextShape != null)
                    m_TextShape.Bounds = RectangleF.Inflate(this.Bounds, -m_TextMargin, -m_TextMargin);
            }
        }

        protected override RectangleF ComputeBounds()
        {
            // This is the inverse of RescaleChildren: a text box of (3,3,94,34) yields group
            // bounds of (0,0,100,40). The base result is used only before the text shape exists.
            if (m_TextShape != null)
                return RectangleF.Inflate(m_TextShape.Bounds, m_TextMargin, m_TextMargin);
            else
                return base.ComputeBounds();
        }

        private void UpdateText()
        {
            // A null model text leaves the current text unchanged.
            string text = ((TextAnnotation)Element).Text;
            if (text != null)
            {
                Text = text;
            }
        }


        TextShape m_TextShape;
        /// <summary>
        /// The gap, in diagram units, between the group edge and the text box on each side.
        /// </summary>
        int m_TextMargin = 3;
    }
}
