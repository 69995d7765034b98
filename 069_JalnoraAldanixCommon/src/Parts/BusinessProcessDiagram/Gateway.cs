using System;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// Represents an Gateway of Business Process Diagram
	/// </summary>
	/// <remarks>
	/// It support an ExclusiveProcedure
	/// </remarks>
	[Serializable]
	[ObjectPropertyDefinition("Gateway", DefinitionLoader = "CaldaTro.Resolvers.GatewayDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	[CustomBusinessProcessApplication(CustomBusinessProcessApplicationType.ConditionEvaluator, "PWFNSCndPrg")]
	public class Gateway : FlowNode
	{
		/// <summary>
		/// Create an Gateway
		/// </summary>
		public Gateway()
			: base()
		{
			// As with events, the label text follows "PWFTaskName" and is updated in
			// OnPropertyValueChanged.
			this.Label.OwnerProperty = "PWFTaskName";
			this.Label.GraphicalProperties.Location = new System.Drawing.PointF(20f, 50f);
		}

		/// <summary>
		/// Create an Gateway from serilized info
		/// </summary>
		public Gateway(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Gets or sets the Gateway type
		/// </summary>
		public Common.Properties.Gateway.Type_Enum GatewayType
		{
			get
			{
				// The type is stored as a one-letter code. A missing (null) or unrecognized code
				// reads back as Inclusive, so a gateway whose type was never set counts as
				// conditional.
				string type = GetPropertyValue<string>("PWFGatewayType");
				if (type != null)
				{
					switch (type)
					{
						case "E": return Common.Properties.Gateway.Type_Enum.Event;
						case "X": return Common.Properties.Gateway.Type_Enum.Exclusive;
						case "I": return Common.Properties.Gateway.Type_Enum.Inclusive;
						case "P": return Common.Properties.Gateway.Type_Enum.Parallel;
					}
				}
				return Common.Properties.Gateway.Type_Enum.Inclusive;
			}
			set
			{
				// Any enum value not listed below is written as "I", so it reads back as
				// Inclusive.
				string type = "I";
				switch (value)
				{
					case Common.Properties.Gateway.Type_Enum.Event: type = "E"; break;
					case Common.Properties.Gateway.Type_Enum.Exclusive: type = "X"; break;
					case Common.Properties.Gateway.Type_Enum.Inclusive: type = "I"; break;
					case Common.Properties.Gateway.Type_Enum.Parallel: type = "P"; break;
				}
				SetPropertyValue("PWFGatewayType", type);
			}
		}

		/// <summary>
		/// Condition procedure should be used
		/// </summary>
		public bool IsConditional { get { return GatewayType == Common.Properties.Gateway.Type_Enum.Exclusive || GatewayType == Common.Properties.Gateway.Type_Enum.Inclusive; } }

		/// <summary>
		/// ConditionProcedure is not in use and must be a rule
		/// </summary>
		public bool IsRule
		{
			get
			{
				if (IsConditional)
				{
					KBObjectReference condition = GetPropertyValue<KBObjectReference>("PWFNSCndPrg");
					// The gateway is a rule only when it is conditional and has no procedure: a
					// null reference or one with an empty key both count. Event and Parallel
					// gateways always give false.
					return (condition == null) || (condition.EntityKey == EntityKey.Empty);
				}
				return false;
			}
		}

		/// <summary>
		/// Condition Procedure
		/// </summary>
		public KBObjectReference ConditionProcedure
		{
			get { return GetPropertyValue<KBObjectReference>("PWFNSCndPrg"); }
			set { SetPropertyValue("PWFNSCndPrg", value); }
		}

		/// <summary>
		/// Gateway element type name
		/// </summary>
		public override string Type { get { return Messages.Gateway; } }

		/// <summary>
		/// Raise PropertyValueChanged event
		/// </summary>
		/// <param name="args">arguments</param>
		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			base.OnPropertyValueChanged(args);
			// Keeps the label text equal to the task name after every rename.
			if (args.Name == "PWFTaskName")
			{
				this.Label.SilentSetPropertyValue("Text", args.Value);
			}
		}
	}
}
