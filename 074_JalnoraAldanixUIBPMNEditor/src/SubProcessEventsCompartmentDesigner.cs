/*
 * Events compartment for reusable subprocesses. It draws its pen, brush, text and images from the
 * SubProcess of the parent ReusableSubProcessDesigner, and uses fixed defaults where a graphical
 * property is still at its default. The bottom row holds the base images, a clickable plus image
 * and a loop image that starts hidden. CopyChildren points the copy's image fields at its own
 * copied children, not at this instance's images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.UI.BPMNEditor.Resources;
using Northwoods.Go;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class SubProcessEventsCompartmentDesigner : ActivityEventsCompartmentDesigner
	{
		private GoImage m_LoopImage;
		private GoImage m_PlusImage;

		public GoImage PlusImage
		{
			get	{ return m_PlusImage; }
		}

		private SubProcess SubProcess
		{
			get
			{
				// Null when the parent is not a ReusableSubProcessDesigner; UpdatePen, UpdateBrush
				// and UpdateText then leave their values unchanged.
				ReusableSubProcessDesigner designer = ParentActivityDesigner as ReusableSubProcessDesigner;
				if (designer!=null)
					return designer.SubProcess;
				
				return null;
			}
		}

		internal override void UpdateTopImage()
		{
			TopLeftImage.Image = Images.SubProcessReusable;
		}

		internal override void UpdateBottomImages()
		{
			base.UpdateBottomImages();
			// "S" shows the loop image, "M" the multiple-instance image and "N" hides it; any
			// other value leaves the image as it was.
			string lopType = SubProcess.GetPropertyValue<string>("PWFTaskLopType");

			if (lopType == "N")
			{
				m_LoopImage.Visible = false;
			}
			else if (lopType == "S")
			{
				m_LoopImage.Visible = true;
				m_LoopImage.Image = Images.Loop;
			}
			else if (lopType == "M")
			{
				m_LoopImage.Visible = true;
				m_LoopImage.Image = Images.MultipleInstance;
			}

			// The background is laid out again so the image visibility changes move the remaining
			// bottom images.
			Background.LayoutChildren(null);
		}

		internal override void UpdatePen()
		{
			SubProcess activity = SubProcess;
			if (activity != null)
			{
				GraphicalProperties newProps = new GraphicalProperties();
				GraphicalProperties activityProps = activity.GraphicalProperties;

				// Default border is solid, width 1, in a fixed colour; values the user set are
				// used instead.
				newProps.BorderStyle = activityProps.IsPropertyDefault("BorderStyle") ?
					System.Drawing.Drawing2D.DashStyle.Solid : activityProps.BorderStyle;
				newProps.BorderWidth = activityProps.IsPropertyDefault("BorderWidth") ? 1 : activityProps.BorderWidth;
				newProps.BorderColor = activityProps.IsPropertyDefault("BorderColor") ?
					Color.FromArgb(255, 200, 45, 17) : activityProps.BorderColor;

				Pen = PaintHelper.CreatePen(newProps);

				RoundedRectangleShapeEx rectDesigner = Background.Background as RoundedRectangleShapeEx;
				if (rectDesigner != null)
				{
					// The double border follows the subprocess's "PWFTaskPrcIsTrn" flag.
					rectDesigner.DoubleBorder = activity.GetPropertyValue<bool>("PWFTaskPrcIsTrn");
				}
			}
		}

		internal override void UpdateBrush()
		{
			SubProcess activity = SubProcess;

			if (activity != null)
			{
				GraphicalProperties newProps = new GraphicalProperties();
				GraphicalProperties activityProps = activity.GraphicalProperties;

				// The gradient is sized to RealBounds, and it defaults from white to a fixed
				// second colour.
				newProps.Bounds = RealBounds;
				newProps.FillStyle = activityProps.IsPropertyDefault("FillStyle") ? FillStyle.Gradient : activityProps.FillStyle;
				newProps.BackColor = activityProps.IsPropertyDefault("BackColor") ? Color.White : activityProps.BackColor;
				newProps.BackColor2 = activityProps.IsPropertyDefault("BackColor2") ?
					Color.FromArgb(255, 243, 133, 114) : activityProps.BackColor2;

				Brush = PaintHelper.CreateBrush(newProps);
			}
		}

		internal override void UpdateText()
		{
			SubProcess activity = SubProcess;

			if (activity != null)
			{
				string text = activity.Name;
				// A null name keeps whatever text is already shown.
				if (text != null)
				{
					Text = text;
				}
			}
		}

		protected override void CopyChildren(GoGroup newgroup, GoCopyDictionary env)
		{
			base.CopyChildren(newgroup, env);
			SubProcessEventsCompartmentDesigner ed = (SubProcessEventsCompartmentDesigner)newgroup;
			// env maps each original child to its copy, so the copy's fields point at its own
			// images.
			ed.m_LoopImage = (GoImage)env[m_LoopImage];
			ed.m_PlusImage = (GoImage)env[m_PlusImage];
		}

		protected override GoImage CreateTopLeftImage()
		{
			GoImage image = new BpmnResourceImage();

			return image;
		}

		protected override IEnumerable<GoImage> CreateBottomImages()
		{
			// This is a lazy iterator, so m_PlusImage and m_LoopImage stay null until the sequence
			// is enumerated. Their order is fixed: base images first, then plus, then loop.
			foreach (var image in base.CreateBottomImages())
			{
				yield return image;
			}

			m_PlusImage = new ClickableBpmnResourceImage
					  {
						  Image = Images.SubProcessPlus
					  };
			yield return m_PlusImage;

			// Create the loop image
			m_LoopImage = new BpmnResourceImage
					  {
						  Name = "",
						  Visible = false
					  };

			yield return m_LoopImage;
		}
	}
}
