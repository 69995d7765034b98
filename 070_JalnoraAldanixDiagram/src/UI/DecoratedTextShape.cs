using System;
using System.Collections.Generic;
using System.Drawing;

using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
	/// <summary>
	/// Text node with a top-left icon, a row of bottom icons and margins that wrap the label inside
	/// a fixed background.
	/// </summary>
	[Serializable]
	public class DecoratedTextShape : GoTextNode, ITextShapeBoundsController
	{
		#region Images

		GoImage m_TopLeftImage;
		List<GoImage> m_BottomImages;

		/// <summary>
		/// Gets or sets the new top left image.
		/// </summary>
		public GoImage TopLeftImage
		{
			get
			{
				return m_TopLeftImage;
			}

			set
			{
				// Remove previous image if any.
				if (m_TopLeftImage != null)
				{
					this.Remove(m_TopLeftImage);
				}

				m_TopLeftImage = value;
				SetImageProperties(m_TopLeftImage);
			
				// Images are inserted right after the background so they draw above it but below
				// the label.
				this.InsertAfter(Background, m_TopLeftImage);
			}
		}

		public IEnumerable<GoImage> BottomImages
		{
			get
			{
				return m_BottomImages;
			}

			set
			{
				// Remove the previous images if any.
				if (m_BottomImages != null)
				{
					foreach (GoImage image in m_BottomImages)
					{
						this.Remove(image);
					}
				}

				// A null value throws during enumeration after the old images have already been
				// removed.
				m_BottomImages = new List<GoImage>();
				foreach (GoImage image in value)
				{
					SetImageProperties(image);

					this.InsertAfter(Background, image);
					m_BottomImages.Add(image);
				}
			}
		}

		#endregion

		#region Constructor/Destructor

		public DecoratedTextShape()
		{
			Initializing = true;

			// Create the decoration images.
			TopLeftImage = CreateTopLeftImage();
			BottomImages = CreateBottomImages();

			// Margin of the text from the surrounding shape
			TopLeftMargin = new SizeF(20f, 5f);
			BottomRightMargin = new SizeF(20f, 5f);

			// Fix 6596: initial empty string to avoid calls to internal code that do not understand unneeded nulls.
			this.Text = "";

			// This will enable or disable the auto resizing of the node depending on text.
			AutoResizes = false;
			ResizesRealtime = true;

			// Remove the default ports.
			Remove(TopPort);
			Remove(BottomPort);
			Remove(LeftPort);
			Remove(RightPort);

			Initializing = false;
			LayoutChildren(null);
		}

		#endregion

		#region Selection

		public override void AddSelectionHandles(GoSelection sel, GoObject selectedObj)
		{
			// Make sure we really selected an object.
			if (selectedObj == null)
			{
				return;
			}

			// Old handles are cleared first so reselecting never stacks duplicate handles.
			RemoveSelectionHandles(sel);

			// Determine if the user can reshape / resize
			GoView view = sel.View;
			bool canResize = view == null || view.CanResizeObjects();
			bool canReshape = view == null || view.CanReshapeObjects();

			// Create selection handles based on whether or not the user can resize or reshape
			// and whether or not this node is Resizable and/or Reshapable
			if (!CanResize() || !canResize)
			{
				// Create simple bounding selection handle.
				sel.CreateBoundingHandle(this, selectedObj);
				return;
			}
			else
			{
				// Core the code behind the resize mechanics: 
				// only create selection elements on the corners (and for lines, the center of the sides)
				RectangleF b = Bounds;

				// Fix: 12054
				DiagramSelection diagramSelection = sel as DiagramSelection;

				if (diagramSelection != null)
				{
					// Fix 5275
					// Inflate the rectangle with some extra space to get it outside of the bounds.
					RectangleF marqueeArea = b;
					// The marquee is drawn 6 points outside the bounds, matching the 6-point
					// offset of the handles below.
					marqueeArea.Inflate(new SizeF(6, 6));

					diagramSelection.CreateResizeMarquee(this, marqueeArea);
				}

				float x = b.X - 6;
				float cx = b.X + b.Width / 2;
				float x2 = b.X + b.Width + 6;

				float y = b.Y - 6;
				float cy = b.Y + b.Height / 2;
				float y2 = b.Y + b.Height + 6;

				// Corners
				sel.CreateResizeHandle(this, selectedObj, new PointF(x, y), GoObject.TopLeft, true);
				sel.CreateResizeHandle(this, selectedObj, new PointF(x2, y), GoObject.TopRight, true);
				sel.CreateResizeHandle(this, selectedObj, new PointF(x2, y2), GoObject.BottomRight, true);
				sel.CreateResizeHandle(this, selectedObj, new PointF(x, y2), GoObject.BottomLeft, true);

				// Reshape
				if (CanReshape())
				{
					if (canReshape)
					{
						sel.CreateResizeHandle(this, selectedObj, new PointF(cx, y), GoObject.MiddleTop, true);
						sel.CreateResizeHandle(this, selectedObj, new PointF(x2, cy), GoObject.MiddleRight, true);
						sel.CreateResizeHandle(this, selectedObj, new PointF(cx, y2), GoObject.MiddleBottom, true);
						sel.CreateResizeHandle(this, selectedObj, new PointF(x, cy), GoObject.MiddleLeft, true);
					}
				}
			}
		}

		public override void RemoveSelectionHandles(GoSelection sel)
		{
			base.RemoveSelectionHandles(sel);

			// Fix: 12054
			// Remove the resize marquee that is created to show the bounding area.
			DiagramSelection diagramSelection = sel as DiagramSelection;

			if (diagramSelection != null)
			{
				diagramSelection.RemoveResizeMarquee(this);
			}
		}

		#endregion

		#region BoundRescaleMember

		protected override void RescaleChildren(RectangleF old)
		{
			// Only execute:
			// - When the previous size is not empty
			// - When the background has auto-rescale on
			if (old.Width > 0 && old.Height > 0)
			{
				GoObject background = this.Background;
				if (background != null && background.AutoRescales)
				{
					background.Bounds = this.Bounds;
				}
			}
		}

		#endregion

		protected override GoText CreateLabel()
		{
			TextShape shape = new TextShape();

			// Set the new bounds controller
			shape.BoundsController = this;

			// Better defaults for our purposes
			shape.Multiline = true;
			shape.Wrapping = true;
			// KEEP ALIGNMENT AT CENTER (0x1)
			shape.Alignment = 1;
			shape.StringTrimming = StringTrimming.EllipsisCharacter;
			shape.FontSize = 8;

			// Fix 5893: In large diagrams, selectable labels make rendering slow.
			shape.Selectable = false;

			return shape;
		}

		protected virtual GoImage CreateTopLeftImage()
		{
			GoImage image = new GoImage();
			return image;
		}

		protected virtual IEnumerable<GoImage> CreateBottomImages()
		{
			// No bottom images by default; subclasses override to add them.
			yield break;
		}

		#region GoObject Members

		public override void LayoutChildren(GoObject childchanged)
		{
			// Skip while initializing.
			if (Initializing) return;

			GoObject background = Background;
			GoText label = Label;
			if (label != null && background != null)
			{
				// Get the margin sizes.
				SizeF topLeftMargin = TopLeftMargin;
				SizeF bottomRightMargin = BottomRightMargin;

				if (AutoResizes)
				{
					// Adjust the background bounds.
					background.Bounds = new RectangleF(label.Left - topLeftMargin.Width, label.Top - topLeftMargin.Height, label.Width + topLeftMargin.Width + bottomRightMargin.Width, label.Height + topLeftMargin.Height + bottomRightMargin.Height);
				}
				else
				{
					// Label is the center of attention, must wrap to background.
					float wrappingWidth = Math.Max(background.Width - (topLeftMargin.Width + bottomRightMargin.Width), 0);
					float internalheightavailable = Math.Max(background.Height - (topLeftMargin.Height + bottomRightMargin.Height), 0);
					label.Width = wrappingWidth;
					label.WrappingWidth = wrappingWidth;

					// The label is clipped to the available height and, when middle aligned,
					// centred vertically in the leftover space; the variables named top and left
					// hold the X and Y respectively.
					float bodyHeight = Math.Min(label.Height, internalheightavailable);
					float top = background.Left + topLeftMargin.Width;
					float left;
					if (label.Alignment == GoObject.Middle)
					{
						left = background.Top + topLeftMargin.Height + (internalheightavailable - bodyHeight) / 2;
					}
					else
					{
						left = background.Top + topLeftMargin.Height;
					}

					label.Bounds = new RectangleF(top, left, wrappingWidth, bodyHeight);
				}
			}

			// images shouldn't care about a background
			// but they need this in case wrong child-changed was informed.
			PointF bpos = Position;
			SizeF bsize = Size;

			if (background != null)
			{
				// Get a fixed version of measurements.
				bpos = background.Position;
				bsize = Background.Size;
			}

			if (m_TopLeftImage != null)
			{
				m_TopLeftImage.Position = new PointF(
					(float)Math.Truncate(bpos.X + 4),
					(float)Math.Truncate(bpos.Y + 4));
			}

			// Address bottom custom images.
			if (m_BottomImages != null)
			{
				// Calculate the total desired size.
				float totalDesiredWidth = 0;
				// Starting at -1 lets the first visible image set the height; with no visible
				// images the row is placed 1 point higher than with a zero-height image.
				float totalDesiredHeight = -1;
				foreach (GoImage image in m_BottomImages)
				{
					if (image.Visible)
					{
						SizeF desiredSize = image.Size;
						float imageDesiredWidth = desiredSize.Width;
						float imageDesiredHeight = desiredSize.Height;

						// Accumulate the images width.
						totalDesiredWidth += imageDesiredWidth;

						// Keep the tallest image height.
						if (totalDesiredHeight < imageDesiredHeight)
						{
							totalDesiredHeight = imageDesiredHeight;
						}
					}
				}

				// Position the images (in the middle of the shape horizontaly, and at the end verticaly).
				float imagePositionX = (float)Math.Truncate(bpos.X + Math.Abs(bsize.Width - totalDesiredWidth) / 2);
				float imagePositionY = (float)Math.Truncate(bpos.Y + bsize.Height - totalDesiredHeight - 1);

				foreach (GoImage image in m_BottomImages)
				{
					if (image.Visible)
					{
						image.Position = new PointF(imagePositionX, imagePositionY);
						// Visible images are laid left to right; hidden ones are parked at the
						// background position.
						imagePositionX += image.Width;
					}
					else
						image.Position = bpos;
				}
			}
		}

		#endregion

		protected override void CopyChildren(GoGroup newgroup, GoCopyDictionary env)
		{
			base.CopyChildren(newgroup, env);

			DecoratedTextShape node = (DecoratedTextShape)newgroup;

			if (m_TopLeftImage != null)
			{
				// Image references are remapped through the copy dictionary so the copy owns its
				// own images.
				node.m_TopLeftImage = (GoImage)env[m_TopLeftImage];
			}

			if (m_BottomImages != null)
			{
				node.m_BottomImages = new List<GoImage>();

				foreach (GoImage image in m_BottomImages)
				{
					node.m_BottomImages.Add((GoImage)env[image]);
				}
			}
		}

		/// <summary>
		/// Sets image properties that helps distinguish between pure images and other smart nodes.
		/// </summary>
		/// <param name="image">The image to convert.</param>
		private static void SetImageProperties(GoImage image)
		{
			// Unselectable.
			image.Selectable = false;
			image.Resizable = false;
			image.Reshapable = false;
			image.AutoRescales = false;
		}

		#region ITextShapeBoundsController Members

		/// <summary>
		/// Gets the maximum bounds for the text editor.
		/// </summary>
		/// <returns>The <see cref="RectangleF"/>.</returns>
		public RectangleF GetMaxBounds()
		{
			PointF calculatedPosition = new PointF(Position.X + TopLeftMargin.Width, Position.Y);
			// The editor spans the width inside the side margins and the full height, then is
			// shrunk 6 points top and bottom to avoid the control's internal scrollbar.
			SizeF caculatedSize = new SizeF(Width - (BottomRightMargin.Width + TopLeftMargin.Width), Height);
			RectangleF rect = new RectangleF(calculatedPosition, caculatedSize);

			// Fix 6820: 
			// Shrink the edit area of the control vertically to avoid the internal control scroll.
			rect.Inflate(new SizeF(0, -6F));

			return rect;
		}

		#endregion
	}
}
