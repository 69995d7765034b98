using System;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Resources;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// An event of the KB that ends a process the way an end event does; the end event's
	/// definition loader declares its properties.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("EndEvent", DefinitionLoader = "CaldaTro.Resolvers.EndEventDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	public class KBEvent : FlowEvent
	{
		public KBEvent()
			: base()
		{
		}

		public KBEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		public override string Type { get { return Messages.EndEvent; } }
	}
}
