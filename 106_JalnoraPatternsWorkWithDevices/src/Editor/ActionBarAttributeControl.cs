/*
 * Shows an attribute's label text inside a white box with a gray border, sized to fit the text,
 * for a layout editor. LoadItem keeps the element in Tag, reads its "attribute" property, gets the
 * display text from AttributeControl.GetControlText, then repaints and resizes. The width is
 * measured from the text in the current font and is recalculated on each load and on each font
 * change.
 */
using Jalnora.Common.Helpers.GDI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using System.Drawing.Drawing2D;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
    public class ActionBarAttributeControl : System.Windows.Forms.UserControl, ILayoutControl, ILayoutCustomProperties
    {
        private const int MIN_TEXT_WIDTH = 50;
        private const int MARGIN = 10;

        private string m_AttributeName;

        public ActionBarAttributeControl()
        {
            this.InitializeComponent();
            this.FontChanged += new EventHandler(ActionBarAttributeControl_FontChanged);
        }

        private void CalcWidth()
        {
            // A name measuring 80 px gives a width of 90. A null name, or one narrower than 50 px,
            // gives the minimum width of 60.
            int textWidth = m_AttributeName == null ? MIN_TEXT_WIDTH : Math.Max(FontMetrics.MeasureString(this.Font, m_AttributeName).Width, MIN_TEXT_WIDTH);
            this.Width = textWidth + MARGIN;
        }


        private void ActionBarAttributeControl_FontChanged(object sender, EventArgs e)
        {
            this.CalcWidth();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Fills the clip area with the parent's color so the pixels outside the drawn box
            // match the parent. This needs Parent to be set whenever the control paints.
            using (SolidBrush backBrush = new SolidBrush(this.Parent.BackColor))
            {
                e.Graphics.FillRectangle(backBrush, e.ClipRectangle);
            }

            // The width and height are reduced because DrawRectangle covers one pixel beyond each
            // size, so the right and bottom border lines stay visible.
            Rectangle r = new Rectangle(0, 1, this.Width - 1, this.Height - 3);
            e.Graphics.FillRectangle(Brushes.White, r);
            e.Graphics.DrawRectangle(Pens.Gray, r);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.m_AttributeName))
            {
                e.Graphics.DrawString(m_AttributeName, this.Font, Brushes.Black, 3, 3);
            }
        }

        #region ILayoutControl Members
        public string CellChildName { get { return null; } }
        public string CustomAttributeFromValue { get { return null; } }

        public void Initialize(PatternInstanceElement elem)
        {
        }

        public void LoadItem(PatternInstanceElement elem)
        {
            this.Tag = elem;
            AttributeVariableReference item = elem.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
            // A missing property or an unresolved object leaves an empty name. OnPaint then draws
            // nothing, and the control keeps its minimum width.
            if (item != null && item.TypedObject != null)
            {
                m_AttributeName = AttributeControl.GetControlText(ControlType.Label, elem, item.TypedObject);
            }
            else
            {
                m_AttributeName = string.Empty;
            }

            this.Invalidate();
            this.CalcWidth();
        }

        public bool OnControlAdding(KBObject obj)
        {
            // Accepts every object.
            return true;
        }

        public void OnParentBackColorChanged(Color color)
        {
        }
        #endregion

        #region ILayoutCustomProperties Members
        public object Properties
        {
            get
            {
                // Builds a new ControlProperties wrapper on each read.
                return new ControlProperties(Resources.Strings.EnumType, this);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Height = 23;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
