/*
 * Events compartment for embedded subprocesses. Its label is pinned to the top of the background,
 * and the compartment acts as the label's bounds controller, limiting the text to a strip one font
 * line high. It hides the top-left image and shows a minus or plus image depending on whether the
 * parent is expanded. It allows snapping only for its own children, and only outside the children
 * compartment's border.
 */
using System;
using System.Drawing;
using System.Linq;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.UI.BPMNEditor.Resources;
using Northwoods.Go;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class EmbeddedSubProcessEventsCompartmentDesigner : SubProcessEventsCompartmentDesigner, ITextShapeBoundsController
	{
		private const string IMG_SUBPROCESS_MINUS = "SubProcessMinus";

		public EmbeddedSubProcessEventsCompartmentDesigner()
		{
			// Initializing is held during label setup, and the single LayoutChildren call
			// afterwards applies the new alignment and bounds controller.
			Initializing = true;

			TextShape shape = Background.Label as TextShape;
			if (shape != null)
			{
				shape.Alignment = GoObject.MiddleTop;
				shape.BoundsController = this;
			}

			Initializing = false;
			LayoutChildren(null);
		}

		protected override DecoratedTextShape CreateBackground()
		{
			return new EmbeddedSubprocessTextShape();
		}

		/// <summary>
		/// Returns false when there is no embedded parent, background or "Children" compartment
		/// designer, or when any selected object is a child of this compartment. A non-label object
		/// inside this compartment may snap only at points outside the children compartment's
		/// border. Everything else is refused.
		/// </summary>
		public override bool CanSnapPoint(PointF p, GoObject obj, GoView view)
		{
			GoObject background = Background;
			EmbeddedSubProcessDesigner subProcDesigner = ParentActivityDesigner as EmbeddedSubProcessDesigner;
			if (subProcDesigner == null || background == null)
			{
				return false;
			}

			EmbeddedSubProcessChildrenCompartmentDesigner childDesigner = subProcDesigner.GetCompartmentDesignerById("Children") as EmbeddedSubProcessChildrenCompartmentDesigner;
			if (childDesigner == null)
			{
				return false;
			}

			if (view.Selection.Cast<GoObject>().Any(selObj => IsChildOf(selObj)))
			{
				return false;
			}

			if (!(obj is LabelDesigner))
			{
				if (obj.IsChildOf(this))
				{
					return !childDesigner.BorderBounds.Contains(p);
				}

				return false;
			}

			return false;
		}

		internal override void UpdateText()
		{
			base.UpdateText();

			TextShape shape = Label as TextShape;
			EmbeddedSubProcessDesigner subProcDesigner = ParentActivityDesigner as EmbeddedSubProcessDesigner;
			if (shape != null && subProcDesigner != null)
			{
				// Expanded subprocesses keep the title at the top so it stays clear of the
				// children, while collapsed ones centre it; the parent is laid out again so the
				// change shows.
				shape.Alignment = subProcDesigner.IsExpanded ? GoObject.MiddleTop : GoObject.Middle;
				shape.Parent.LayoutChildren(null);
			}
		}

		internal override void UpdateTopImage()
		{
			BpmnResourceImage image = TopLeftImage as BpmnResourceImage;
			if (image != null)
			{
				image.Visible = false;
			}
		}

		/// <summary>
		/// The image is chosen before the base call so the base layout already uses the right
		/// image.
		/// </summary>
		internal override void UpdateBottomImages()
		{
			EmbeddedSubProcessDesigner subProcDesigner = ParentActivityDesigner as EmbeddedSubProcessDesigner;
			if (subProcDesigner != null && subProcDesigner.IsExpanded)
			{
				PlusImage.Image = Images.SubProcessMinus;
			}
			else
			{
				PlusImage.Image = Images.SubProcessPlus;
			}

			base.UpdateBottomImages();
		}

		/// <summary>
		/// Gives the label a strip that starts at the background's top-left margin and spans its
		/// inner width, for example a width of 200 with margins of 10 and 10 gives 180. The height
		/// is one font line plus 4. Returns Empty if the background or label is missing.
		/// </summary>
		public RectangleF GetMaxBounds()
		{
			DecoratedTextShape background = Background;
			GoText label = Label;

			RectangleF maxBounds = RectangleF.Empty;
			if (background != null && label != null)
			{
				PointF location = new PointF(background.Position.X + background.TopLeftMargin.Width, background.Position.Y);
				SizeF size = new SizeF(background.Width - background.BottomRightMargin.Width - background.TopLeftMargin.Width, TextMetrics.GetFontHeight(label.Font) + 4);
				maxBounds = new RectangleF(location, size);
			}

			return maxBounds;
		}
	}
}
