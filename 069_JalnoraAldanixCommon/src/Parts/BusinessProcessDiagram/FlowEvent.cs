using System;
using System.Linq;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// Represents a Business Process Flow Element
	/// </summary>
	/// <remarks>
	/// Basic type for StartEvent, FinalEvent and IntermediateEvent
	/// </remarks>
	[Serializable]
	[BusinessProcessRule("PWFEventCndType", "PWFEventCndRuleTxt", "PWFEventCndApp")]
	[BusinessProcessRule("PWFEventTimerLapseExprType", "PWFEventTimerLapseExprRuleTxt", "PWFEventTimerLapseExprApp")]
	[CustomBusinessProcessApplication(CustomBusinessProcessApplicationType.ConditionEvaluator, "PWFEventCndApp")]
	[CustomBusinessProcessApplication(CustomBusinessProcessApplicationType.NumericEvaluator, "PWFEventTimerLapseExprApp")]
	public abstract class FlowEvent : FlowNode
	{
		/// <summary>
		/// Create a FlowEvent object
		/// </summary>
		public FlowEvent()
		{
			// The label text follows the "PWFTaskName" property; OnPropertyValueChanged copies
			// each new name into it.
			this.Label.OwnerProperty = "PWFTaskName";
			this.Label.GraphicalProperties.Location = new System.Drawing.PointF(16f, 40f);
		}

		/// <summary>
		/// Create a FlowEvent from serilized info
		/// </summary>
		public FlowEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Gets or sets type of Event
		/// </summary>
		public FlowEventTrigger Trigger
		{
			// Stored under "PWFEventTrigger", the key the derived event types read and write
			// through this property.
			get { return GetPropertyValue<FlowEventTrigger>("PWFEventTrigger"); }
			set { SetPropertyValue("PWFEventTrigger", value); }
		}

		/// <summary>
		/// Raise PropertyValueChanged event
		/// </summary>
		/// <param name="args">arguments</param>
		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			base.OnPropertyValueChanged(args);
			// The base handler runs first. Only a name change is copied into the label, through
			// SilentSetPropertyValue rather than SetPropertyValue.
			if (args.Name == "PWFTaskName")
			{
				this.Label.SilentSetPropertyValue("Text", args.Value);
			}
		}
	}
}
