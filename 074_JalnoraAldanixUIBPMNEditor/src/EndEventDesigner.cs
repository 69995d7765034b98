/*
 * Shows a BPMN end event on the diagram, choosing its icon from the event's trigger. The shared
 * event behaviour in FlowEventDesigner calls UpdateEventImage whenever the model is loaded or the
 * trigger property changes, and this class only supplies the trigger-to-icon mapping.
 */
using System;
using System.Drawing;

using Jalnora.Aldanix.Diagram;

using Northwoods.Go;
using Jalnora.Aldanix.UI.BPMNEditor.Resources;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class EndEventDesigner : FlowEventDesigner
	{
		/// <summary>
		/// With no argument, the designer gets a fresh EndEvent model element to edit.
		/// </summary>
		public EndEventDesigner()
			: base(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent())
		{
		}

		public EndEventDesigner(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent evt)
			: base(evt)
		{
		}

		public Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent Event
		{
			get
			{
				// A direct cast, so an Element that is not an EndEvent throws InvalidCastException
				// instead of yielding null.
				return (Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent)(object)Element;
			}
		}

		protected override void UpdateEventImage()
		{
            GoImage image = Image;
			switch (Event.Trigger)
			{
				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Terminate:
					image.Image = Images.EndEventTerminate;
					break;

				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Signal:
					image.Image = Images.EndEventSignal;
					break;

				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Message:
					image.Image = Images.EndEventMessage;
					break;

				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Cancel:
					image.Image = Images.EndEventCancel;
					break;

				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Compensate:
					image.Image = Images.EndEventCompensate;
					break;

				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Error:
					image.Image = Images.EndEventError;
					break;

				// Any trigger without its own case, including none, falls back to the plain
				// end-event icon.
				default:
					image.Image = Images.EndEventNone;
					break;
			}
		}
	}
}
