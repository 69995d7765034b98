/*
 * A start event node of a process diagram. It adds nothing to FlowEvent except its Type text from
 * Messages.StartEvent and a serialization constructor that passes the stored data to the base
 * class.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Resources;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// The event where a process starts.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("StartEvent", DefinitionLoader = "CaldaTro.Resolvers.StartEventDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	public class StartEvent : FlowEvent
	{
		public StartEvent()
			: base()
		{
		}

		public StartEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		public override string Type { get { return Messages.StartEvent; } }
	}
}
