/*
 * A node designer whose visible body is a GoImage child and whose caption is a LabelDesigner child
 * placed 30 units below it. The image, not the group, supplies the node's bounds, its location
 * centre and its selection object. Moving the image bounds shifts the label by the same amount.
 * InitializeFromModel lays out the children, copies the model bounds onto the image and, if the
 * label has no stored location, places it under the image. Removing the label only hides it, so
 * the child stays available for later edits.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;

using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
	[Serializable]
	public abstract class ImageNodeDesigner : BasicNodeDesigner
	{ 
		private GoImage m_Image;
        

		public ImageNodeDesigner(BasicNode node) : base(node)
		{
			// Children are added while Initializing is set, and it is cleared before the closing
			// layout pass.
			base.Initializing = true;

            Resizable = false;
            AutoRescales = false;
            Editable = true;

            // Setting Image inserts the GoImage as the first child of the group, ahead of the
            // label added next.
            Image = new GoImage();
            
			LabelDesigner label = new LabelDesigner()
				{
					Element = node.Label,
					Visible = node.Label.GraphicalProperties.Visible,
                    Text = string.Empty,
                    Alignment = GoObject.Middle
				};

			label.BoundsController = label;
            label.Offset = new SizeF(0, 30);
            Add(label);

			base.Initializing = false;
            LayoutChildren(null);
		}

		/// DesignerBounds of this object is the same as the Image's Bounds
		public override RectangleF DesignerBounds
		{
			get { return m_Image != null ? m_Image.Bounds : Bounds; }
			set 
            {
                // The label moves by the same delta as the image's top-left corner. For example,
                // if the image moves from (10,10) to (40,25), the label shifts by (30,15).
                if(m_Image != null)
                {
                    PointF prevPos = m_Image.Position;
                    LabelDesigner labelDesigner = LabelDesigner;

                    m_Image.Bounds = value;

                    if(labelDesigner != null)
                        labelDesigner.Position = new PointF(labelDesigner.Position.X + value.X - prevPos.X, labelDesigner.Position.Y + value.Y - prevPos.Y);
                }
                
                else
                    Bounds = value; 
            }
		}

		/// The object that gets resized, rather than this object itself
		public override GoObject SelectionObject
		{
			get { return m_Image; }
		}

		/// The middle of the image
		public override PointF Location
		{
			get
			{
				if(m_Image != null)
					return m_Image.Center;

				else
					return base.Location;
			}
			set
			{
                // Moves the whole group by the gap between the requested point and the image
                // centre, so the image centre lands on value. Unlike the getter, this assumes the
                // image is set.
                PointF currentLocation = m_Image.Center;
                PointF position = Position;
                Position = new PointF(position.X + value.X - currentLocation.X, position.Y + value.Y - currentLocation.Y);
			}
        }

		public LabelDesigner LabelDesigner
		{
			// Returns the first LabelDesigner child, or null if there is none.
			get { return this.OfType<LabelDesigner>().Select(child => child).FirstOrDefault(); }
        }

		public GoImage Image
		{
			get {return m_Image;}
			set
			{
                // Replacing the image removes the old one first. The value must not be null,
                // because the next lines set flags on it.
                if(m_Image != null)
                    this.Remove(m_Image);

                m_Image = value;
                m_Image.Selectable = false;
                m_Image.Resizable = false;
                m_Image.Reshapable = false;
                InsertBefore(null, m_Image);
			}
		}

		public override void DoBeginEdit(GoView view)
		{
			LabelDesigner labelDesigner = LabelDesigner;
			// Editing a hidden label first makes it visible, both on screen and in the model's
			// graphical properties.
			if(!labelDesigner.Visible)
			{
				labelDesigner.Visible = true;
				labelDesigner.Element.GraphicalProperties.Visible = true;
			}
			labelDesigner.DoBeginEdit(view);
		}

		public override void InitializeFromModel()
		{
			Initializing = true;
			InitializePortDesignersFromModel();
			Initializing = false;

            // Layout before initializing children, since it modifies bounds
            LayoutChildren(null);

			m_Image.Bounds = Element.GraphicalProperties.Bounds;

			LabelDesigner child = LabelDesigner;
			if(child != null)
			{
				PointF location = child.Element.GraphicalProperties.Location;
				// Negative infinity in both coordinates marks a label with no stored location.
				// Such a label is centred horizontally 10 units below the image, e.g. image bounds
				// (0,0,40,40) give (20,50).
				if(location.X == Single.NegativeInfinity && location.Y == Single.NegativeInfinity)
				{
					RectangleF bounds = DesignerBounds;
					child.Element.GraphicalProperties.SilentSetPropertyValue("Location", new PointF(bounds.X + bounds.Width/2, bounds.Bottom + 10));
				}
				child.InitializeFromModel();
			}
		}

		public override void Remove(GoObject obj)
		{
			// Removing a label is turned into hiding it, both in the designer and in the model,
			// and the child stays in the group.
			if(obj is LabelDesigner)
			{
				LabelDesigner label = (LabelDesigner) obj;
				label.Visible = false;
				label.Element.GraphicalProperties.Visible = false;
                return;
			}
            base.Remove(obj);
		}

		public override IGoHandle CreateBoundingHandle()
		{
			GoHandle result = new GoHandle();
			// The bounding handle covers the group's Bounds, which include the label, not only the
			// image.
			RectangleF bounds = this.Bounds;
			result.Bounds = bounds;
			return result;
		}

		public override GoObject CopyObject(GoCopyDictionary env)
		{
			ImageNodeDesigner result = (ImageNodeDesigner) base.CopyObject(env);
			// The copy's image field is pointed at the copied GoImage taken from the copy
			// dictionary, rather than the source's image.
			result.m_Image = (GoImage) env[m_Image];
			return result;
		}
	}
}
