using System;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Resources;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// Represents an EndEvent in BussinessProcess Diagram
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("EndEvent", DefinitionLoader = "CaldaTro.Resolvers.EndEventDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	public class EndEvent : FlowEvent
	{
		/// <summary>
		/// Create an EndEvent
		/// </summary>
		public EndEvent()
			: base()
		{
		}

		/// <summary>
		/// Create an EndEvent form serilized info
		/// </summary>
		public EndEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// EndEvent Type name
		/// </summary>
		public override string Type { get { return Messages.EndEvent; } }
	}
}
