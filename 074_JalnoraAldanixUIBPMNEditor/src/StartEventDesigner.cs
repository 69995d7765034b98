/*
 * Designs a BPMN start event around a StartEvent element and chooses its icon from the event's
 * trigger.
 */
namespace Jalnora.Aldanix.UI.BPMNEditor
{
	using System;
	using System.Drawing;
	using Jalnora.Common.Framework.Commands;
	using Jalnora.Common.Helpers.Structure;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Architecture.UI.Framework.Selection;
	using Jalnora.Aldanix.Common;
	using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
	using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
	using Jalnora.Aldanix.Diagram.UI;

	[Serializable]
	public class StartEventDesigner : FlowEventDesigner
    {
		#region Constructors

        /// <summary>
        /// Creates a designer for a new, default StartEvent.
        /// </summary>
        public StartEventDesigner() 
            : base(new StartEvent())
		{
		}

		public StartEventDesigner(StartEvent evt) : 
			base(evt)
		{
		}
		#endregion

		#region Properties
		public StartEvent Event
		{
			// Both constructors pass a StartEvent to the base, so this cast holds for designers
			// built here.
			get { return (StartEvent)this.Element; }
		}
		#endregion
		#region Methods
		protected override void UpdateEventImage()
		{
			switch (Event.Trigger)
			{
				case FlowEventTrigger.Signal:
					Image.Image = Resources.Images.StartEventSignal;
					break;
				case FlowEventTrigger.Timer:
					Image.Image = Resources.Images.StartEventTimer;
					break;
				case FlowEventTrigger.Message:
					Image.Image = Resources.Images.StartEventMessage;
					break;
				// Any trigger other than Signal, Timer or Message gets the plain start event icon.
				default:
					Image.Image = Resources.Images.StartEventNone;
					break;
			}
		}
		#endregion
	}
}
