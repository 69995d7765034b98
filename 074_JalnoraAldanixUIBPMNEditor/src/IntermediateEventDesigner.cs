/*
 * Shows a BPMN intermediate event, whose icon depends on its trigger and on whether it throws or
 * catches. It also stores an undoable position relative to the activity it is attached to. Changes
 * to that position are recorded through GoDiagram's Changed and replayed in ChangeValue under the
 * ChangedRelativePosition sub-hint. Model changes to the throw flag update the icon here, and
 * other changes go to FlowEventDesigner. Double-clicking a throwing link event scrolls the view to
 * the catching link event that has the same name.
 */
using System;
using Northwoods.Go;
using System.Drawing;

using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;

using Jalnora.Aldanix.UI.BPMNEditor.Resources;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class IntermediateEventDesigner : FlowEventDesigner
	{
		/// <summary>
		/// The sub-hint that marks relative-position changes in the undo record; it must not match
		/// any other sub-hint the designer uses.
		/// </summary>
		public const int ChangedRelativePosition = 10100;

		private PointF m_RelativePosition;

		/// <summary>
		/// Default constructor
		/// </summary>
		public IntermediateEventDesigner() : base(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent()) { }

		/// <summary>
		/// Constructor with model
		/// </summary>
		/// <param name="evt"></param>
		public IntermediateEventDesigner(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent evt) : base(evt) { }

		/// <summary>
		/// Gets/Sets the relative position of the event (compared to the activity which owns it).
		/// 
		/// This is used to keep the relation between the event and the activity when the activity's position changes.
		/// </summary>
		public PointF RelativePosition
		{
			get
			{
				return m_RelativePosition;
			}

			set
			{
				PointF prevPos = m_RelativePosition;
				// A change is recorded only when the value really differs, keeping old and new
				// values so undo and redo can restore either one.
				if (prevPos != value)
				{
					m_RelativePosition = value;
					Changed(ChangedRelativePosition, 0, prevPos, GoObject.NullRect, 0, value, GoObject.NullRect);
				}
			}
		}

		public Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent Event
		{
			get
			{
				return (Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent)(object)this.Element;
			}
		}

		/// <summary>
		/// Action taken when a new value for this designer is chosen.
		/// </summary>
		/// <param name="e"></param>
		/// <param name="undo"></param>
		public override void ChangeValue(GoChangedEventArgs e, bool undo)
		{
			int hint = e.SubHint;

			// GetValue(undo) gives the old position on undo and the new one on redo, and this goes
			// back through the setter.
			if (hint == ChangedRelativePosition)
				RelativePosition = (PointF)e.GetValue(undo);
			else
				base.ChangeValue(e, undo);
		}

		/// <summary>
		/// Update graphical elements from model properties
		/// (update image icon when needed).
		/// </summary>
		/// <param name="args"></param>
		public override void UpdateFromModel(Jalnora.Aldanix.Diagram.GraphicalElementPropertyValueChangedEventArgs args)
		{
			// A throw-flag change refreshes the icon directly and skips the base handling used for
			// geometry and trigger changes.
			if (args.Name == "PWFEventIsThrow")
				UpdateEventImage();
			else
				base.UpdateFromModel(args);
		}


		protected override void UpdateEventImage()
		{
            GoImage image = Image;
			bool isThrow = Event.IsThrow;

			// Signal, cancel, compensate, error and link triggers have separate throw and catch
			// icons; timer and conditional have one icon each.
			switch (Event.Trigger)
			{
				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Timer:
					image.Image = Images.InterEventTimer;
					break;

				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Signal:
					image.Image = isThrow ? Images.InterEventSignalThrow : Images.InterEventSignal;
					break;

				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Conditional:
					image.Image = Images.InterEventConditional;
					break;

				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Cancel:
					image.Image = isThrow ? Images.InterEventCancelThrow : Images.InterEventCancel;
					break;

				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Compensate:
					image.Image = isThrow ? Images.InterEventCompensateThrow : Images.InterEventCompensate;
					break;

				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Error:
					image.Image = isThrow ? Images.InterEventErrorThrow : Images.InterEventError;
					break;

				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Link:
					image.Image = isThrow ? Images.InterEventLinkThrow : Images.InterEventLink;
					break;

				default:
					image.Image = Images.InterEventNone;
					break;
			}

			// Events inside an activity's events compartment are drawn at 24x24, and all others at
			// 32x32.
			if (((this.Parent != null) && (this.Parent is ActivityEventsCompartmentDesigner)))
			{
				image.Size = new Size(24, 24);
			}
			else
			{
				image.Size = new Size(32, 32);
			}
		}

		public override bool OnDoubleClick(GoInputEventArgs e, GoView view)
		{
			DiagramView dv = view as DiagramView;
			if ((dv != null) &&
				(this.Event != null) && (this.Event.Trigger == Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Link) && (this.Event.IsThrow))
			{
				DiagramViewDocument diagramDesignerDoc = this.Document as DiagramViewDocument;
				if (diagramDesignerDoc != null)
				{
					Jalnora.Aldanix.Diagram.DiagramDocument diagramDocument = diagramDesignerDoc.ModelDocument;
					// The search goes through every element with the same name and stops at the
					// first intermediate event that is a catching link.
					foreach (Jalnora.Aldanix.Diagram.INamedDiagramElement linkEvent in diagramDocument.GetElementsByName(this.Event.Name))
					{
						Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent dstEvent = linkEvent as Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent;
						if (dstEvent != null && dstEvent.Trigger == Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Link && dstEvent.IsThrow == false)
						{
							IGraphicalElementDesigner eventDesigner = diagramDesignerDoc.GetElementDesigner(dstEvent);
							if (eventDesigner != null)
							{
								dv.SpotObject(eventDesigner.DesignerObject);
							}
							break;
						}
					}
				}
				// A throwing link event counts as handled even when no matching target or designer
				// is found; other events return false, meaning not handled.
				return true;
			}
			return false;
		}
	}
}
