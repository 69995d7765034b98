using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// An activity that runs another process (Reusable) or a process drawn inside it (Embedded).
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("SubProcess", DefinitionLoader = "CaldaTro.Resolvers.SubProcessDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	public class SubProcess : Activity, IFlowNodeSet
	{
		public SubProcess()
		{
		}

		public SubProcess(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		/// <summary>
		/// PWFSubProcessType: R (reusable) or E (embedded); anything else reads as Reusable.
		/// </summary>
		public Common.Properties.SubProcess.Type_Enum SubProcessType
		{
			get { return GetPropertyValue<string>("PWFSubProcessType") == "E" ? Common.Properties.SubProcess.Type_Enum.Embedded : Common.Properties.SubProcess.Type_Enum.Reusable; }
			set { SetPropertyValue("PWFSubProcessType", value == Common.Properties.SubProcess.Type_Enum.Embedded ? "E" : "R"); }
		}

		/// <summary>
		/// Whether the subprocess runs as one transaction (PWFTaskIsSubTrn, the name the deploy writes it under).
		/// </summary>
		public bool IsTransaction
		{
			get { return GetPropertyValue<bool>("PWFTaskIsSubTrn"); }
		}

		/// <summary>
		/// The process that a reusable subprocess runs (PWFTaskSubprocess).
		/// </summary>
		public ApplicationDeclaration Process
		{
			get { return GetPropertyValue<ApplicationDeclaration>("PWFTaskSubprocess"); }
			set { SetPropertyValue("PWFTaskSubprocess", value); }
		}

		/// <summary>
		/// The flow nodes drawn inside an embedded subprocess, those in its groups too.
		/// </summary>
		public System.Collections.Generic.IEnumerable<FlowNode> GetFlowNodes()
		{
			foreach (Jalnora.Aldanix.Diagram.DiagramElement element in GetChildren())
			{
				if (element is FlowNode)
					yield return (FlowNode)element;
				else if (element is Group)
					foreach (FlowNode node in ((Group)element).GetFlowNodes())
						yield return node;
			}
		}

		public override string Type { get { return Messages.SubProcess; } }
	}
}
