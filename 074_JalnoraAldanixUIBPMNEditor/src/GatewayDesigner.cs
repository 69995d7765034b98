/*
 * Shows a BPMN gateway as a diamond icon of at most 40x40 whose picture follows the gateway type.
 * The constructor sets up the image and label, and InitializeFromModel and UpdateFromModel refresh
 * the icon when the model loads or the type property changes. The diamond outline built from the
 * image's four edge midpoints is used both to attach links and to draw the highlight.
 * Double-clicking an inclusive or exclusive gateway opens the condition rules dialog.
 */
using System;
using System.Drawing;

using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;

using Northwoods.Go;

using Props = Jalnora.Aldanix.Common.Properties;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class GatewayDesigner : ImageNodeDesigner
	{
		public GatewayDesigner()
			: this(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Gateway())
		{
		}

		public GatewayDesigner(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Gateway gateway)
			: base(gateway)
		{
			Initialize();
		}

		public Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Gateway Gateway
		{
			get
			{
				return this.Element as Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Gateway;
			}
		}

		public override void InitializeFromModel()
		{
			GraphicalProperties props = this.Element.GraphicalProperties;
			SizeF size = props.Size;
			// Gateways larger than 40 in either direction are reset to 40x40 before the base class
			// reads the size.
			if ((size.Width > 40) || (size.Height > 40))
			{
				props.SilentSetPropertyValue("Size", new SizeF(40, 40));
			}
			base.InitializeFromModel();
			UpdateGatewayImage();
		}

		public override void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
		{
			base.UpdateFromModel(args);

			// The property name alone is checked, whatever object raised the change.
			if (args.Name == "PWFGatewayType")
			{
				UpdateGatewayImage();
			}
		}

		public override PointF GetProjectedPointInContour(PointF point)
		{
			PointF[] points = new PointF[5];
			points[0] = Image.GetSpotLocation(32); // North
			points[1] = Image.GetSpotLocation(64); // East
			points[2] = Image.GetSpotLocation(128); // South
			points[3] = Image.GetSpotLocation(256); // West
			// Repeating the first point closes the diamond, so there are four segments to project
			// onto.
			points[4] = Image.GetSpotLocation(32); // North

			return MathHelper.ProjectPointInNearestSegment(points, point);
		}

		public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
		{
			switch (Gateway.GatewayType)
			{
				case Props.Gateway.Type_Enum.INCLUSIVE:
				case Props.Gateway.Type_Enum.EXCLUSIVE:
					{
						Rules.RuleDialogsHelper.DisplayConditionRules(Gateway);
						break;
					}
                default: break;
			}
			
			// The double-click is always reported as handled, even for gateway types that open no
			// dialog.
			return true;
		}

		public override void Paint(System.Drawing.Graphics g, GoView view)
		{
			base.Paint(g, view);
			if (Highlight)
			{
				DiagramView dv = view as DiagramView;
				if ((dv != null) && (!dv.IsPrinting && !dv.IsExporting))
				{
					PointF[] points = new PointF[]
					{
						Image.GetSpotLocation(32), // North
						Image.GetSpotLocation(64), // East
						Image.GetSpotLocation(128), // South
						Image.GetSpotLocation(256), // West
						Image.GetSpotLocation(32), // North
					};
					GoShape.DrawPolygon(g, view, DiagramView.HighlightPen, Brushes.Transparent, points);
				}
			}
		}

		/// <summary>
		/// Initializing stays true while the image and label are set up, and layout runs once at
		/// the end.
		/// </summary>
		private void Initialize()
		{
			Initializing = true;
			Image = new BpmnResourceImage();

			Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Gateway gateway = this.Gateway;
			LabelDesigner labelDesigner = LabelDesigner;
			if (gateway != null && labelDesigner != null)
			{
				labelDesigner.Element = gateway.Label;
			}
			Initializing = false;
			LayoutChildren(null);
		}

		private void UpdateGatewayImage()
		{
			switch (Gateway.GatewayType)
			{
				case Props.Gateway.Type_Enum.EVENTBASED:
					Image.Image = Resources.Images.GatewayEvent;
					break;

				case Props.Gateway.Type_Enum.INCLUSIVE:
					Image.Image = Resources.Images.GatewayInclusive;
					break;

				case Props.Gateway.Type_Enum.PARALLEL:
					Image.Image = Resources.Images.GatewayParallel;
					break;

				// Exclusive gateways and any type without its own case share the exclusive icon.
				default:
					Image.Image = Resources.Images.GatewayExclusive;
					break;
			}
		}
	}
}
