using System;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// Represents an IntermediateEvent in BussinessProcess Diagram
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("IntermediateEvent", DefinitionLoader = "CaldaTro.Resolvers.IntermediateEventDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	public class IntermediateEvent : FlowEvent
	{
		/// <summary>
		/// Create an IntermediateEvent
		/// </summary>
		public IntermediateEvent()
			: base()
		{
		}

		/// <summary>
		/// Create an IntermediateEvent form serilized info
		/// </summary>
		public IntermediateEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// IntermediateEvent Type name
		/// </summary>
		public override string Type { get { return Messages.IntermediateEvent; } }

		/// <summary>
		/// Gets or sets a value indicating whether the event is a throw event.
		/// </summary>
		/// <value>
		/// True if the event is a throw event, false otherwise.
		/// </value>
		public bool IsThrow
		{
			// Stored under "PWFEventIsThrow"; reads as whatever GetPropertyValue gives for a bool
			// that was never set.
			get { return GetPropertyValue<bool>("PWFEventIsThrow"); }
			set { SetPropertyValue("PWFEventIsThrow", value); }
		}

		/// <summary>
		/// Gets a value indicating whether this event is attached to an activity.
		/// </summary>
		/// <value>
		/// True if this event is attached to an activity, false otherwise.
		/// </value>
		public bool IsAttached
		{
			get
			{
				// Attachment depends only on the containing compartment type. An event with no
				// parent compartment, or in any other kind of compartment, is not attached.
				var compartment = this.ParentCompartment as ActivityEventsCompartment;
				return (compartment != null);
			}
		}
	}
}
