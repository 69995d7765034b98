using System;
using System.Drawing;
using System.Windows.Forms;
using Northwoods.Go;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Diagram.UI
{
	/// <summary>
	/// Caption text bound to a DiagramElementLabel model element. It auto-sizes, wraps, and uses
	/// Ctrl+Return for new lines while plain Return ends the edit.
	/// </summary>
	[Serializable]
	public class LabelDesigner : TextShape, IGraphicalElementDesigner, ITextShapeBoundsController
    {
        private DiagramElementLabel m_Label;

		public LabelDesigner()
		{
			this.Bordered = false;
			this.Copyable = false;
			this.Editable = true;
            Text = string.Empty;
            TransparentBackground = true;
            Multiline = true;
            Wrapping = true;
            Alignment = GoObject.Middle;
            StringTrimming = StringTrimming.EllipsisCharacter;
            FontSize = 8f;
            AutoResizes = true;
            AllowsCtrlReturnOnEdit = true;
            AllowsReturnOnEdit = false;
            AllowsTabOnEdit = false;
            AutoResizesOnEdit = true;
		}

        public SizeF Offset {get; set;}

        /// <summary>
        /// Assigns Element a null value, so the clone doesnt reference the Element since since it is already the clone of another 
        /// element and has its own identity. The clone will be assigned an element trough the IModelAddable protocol.
        /// </summary>
		public override GoObject CopyObject(GoCopyDictionary env)
		{
			LabelDesigner obj = (LabelDesigner)base.CopyObject(env);
            // The clone is left without an element. It receives its own element later, so two
            // designers never share one model label.
            obj.m_Label = null;
			return obj;
		}

		public override void AddSelectionHandles(GoSelection sel, GoObject selectedObj)
		{
			if(selectedObj == null)
				return;

			// Existing handles are removed first, so repeated selection does not stack handles.
			RemoveSelectionHandles(sel);

			IGoHandle selectionHandle = sel.CreateBoundingHandle(this, selectedObj);
			GoShape shape = (selectionHandle.GoObject as GoShape);
			if(shape != null)
			{
				// The selection outline is a thin, dark-gray dashed line.
				Pen pen = new Pen(Color.DarkGray);
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				pen.Width = 1;
				shape.Pen = pen;
			}
		}
        /// <summary>
        /// Creates a Handle for this labels. This handle if the only one they have, 
        /// so resizing/moving the handle is equivalent to resizing/moving the labeland viceversa.
        /// </summary>
		public override IGoHandle CreateBoundingHandle()
		{
			SelectionHandle result = new SelectionHandle();
			SizeF inflate = new SizeF(1, 1);
			RectangleF bounds = this.Bounds;
			// The handle is inflated by 1 unit on each side, so the outline sits just outside the
			// text.
			bounds.Inflate(inflate.Width, inflate.Height);
			result.Bounds = bounds;
			return result;
		}

        /// <summary>
        /// There is a single handle for labels and it is ALLWAYS selected.
        /// </summary>
        public override bool OnSingleClick(GoInputEventArgs evt, GoView view)
        {
            // Returning true consumes the click.
            return true;
        }

        /// <summary>
        /// Allows the user to modify the label's text.
        /// </summary>
        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            if(!CanEdit())
                return false;
            if(!view.CanEditObjects())
                return false;
            // Double-clicks with Shift or Control held do not start editing.
            if(evt.Shift || evt.Control)
                return false;
            DoBeginEdit(view);
            return true;
        }

        #region IGraphicalElementDesigner members

        public GraphicalElement Element
        {
            get
            {
                return m_Label;
            }
            set
            {
                // Elements that are not a DiagramElementLabel are stored as null.
                m_Label = value as DiagramElementLabel;
            }
        }

        /// <summary>
        /// DesignerBounds of this object is the same as Bounds.
        /// </summary>
        public virtual RectangleF DesignerBounds
        {
            get{ return Bounds; }
            set{ Bounds = value;}
        }

        /// The object that gets resized, rather than this object itself
        public virtual GoObject DesignerObject
        {
            get { return this; }
        }

        /// Allows a GraphicalElementDesigner to paint itself highlighted
        public bool Highlight { get; set; }

        public virtual void InitializeFromModel()
        {
            if (m_Label != null)
            {
                // Center is set before Text, so the label is placed by its centre.
                Center = m_Label.GraphicalProperties.Center;
                Text = m_Label.Text;
            }
        }

        public virtual void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
        {
            if (args.Name == "Text")
            {
                Text = (string)args.Value;
                
                if(Text != null)
                {
                    // After the text changes, the label is re-measured and its centre is kept. The
                    // label therefore grows or shrinks symmetrically around its previous centre.
                    PointF p = Center;
                    Size = TextRenderer.MeasureText(Text, Font, Size.ToSize(), TextFormatFlags.TextBoxControl);
                    Center = p;                    
                }
            }
        }

        /// <summary>
        /// Given a point in the contour of the Owner, project it to the contour of the Link
        /// </summary>
        public PointF GetProjectedPointInContour(PointF point)
        {
            return new PointF(0, 0);
        }

        public virtual RectangleF GetMaxBounds()
        {
            return Bounds;
        }
        #endregion
    }
}
