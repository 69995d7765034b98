/*
 * Connects two diagram elements, keeping its kind, label text and condition settings as named
 * properties. The condition type is stored as a one-letter code, and the condition may be a rule
 * or a procedure looked up in the owning part's model. Changes to the text property are copied
 * into the label. Type and Description build display strings from the kind and the two endpoints.
 */
using System;
using Jalnora.Aldanix.Diagram;
using Jalnora.Common.Properties;
using Jalnora.Common.Drawing;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using System.Runtime.Serialization;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	[Serializable]
	[BusinessProcessRule("PWFSeqConnCndType", "PWFSeqConnCndRuleTxt", "PWFSeqConnCndPrg")]
	[ObjectPropertyDefinition("Connector", DefinitionLoader = "CaldaTro.Resolvers.ConnectorDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	[CustomBusinessProcessApplication(CustomBusinessProcessApplicationType.ConditionEvaluator, "PWFSeqConnCndPrg")]
	public class Connector : DiagramLink
	{
		#region constructors
		public Connector()
		{			
			// Ties the label to the text property; OnPropertyValueChanged mirrors later changes of
			// that property into the label.
			Label.OwnerProperty = "PWFSeqConnText";
		}

		public Connector(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		#endregion
		
		#region properties
		public BusinessProcessDiagramDocument BusinessProcessDiagramDocument
		{
			get { return Document as BusinessProcessDiagramDocument; }
		}
		/// <summary>
		/// Null when the connector is not in a BusinessProcessDiagramDocument, or that document has
		/// no part.
		/// </summary>
		public BusinessProcessDiagramPart Part
		{
			get
			{
				BusinessProcessDiagramDocument document = BusinessProcessDiagramDocument;
				return document == null ? null : document.Part;
			}
		}
		public ConnectorType ConnectorType
		{
			get { return GetPropertyValue<ConnectorType>("PWFConnType"); }
			set { SetPropertyValue("PWFConnType", value); }
		}
		public string Text
		{
			get { return GetPropertyValue<string>("PWFSeqConnText"); }
			set { SetPropertyValue("PWFSeqConnText", value); }
		}		
		public SequenceFlowConnectorType SequenceFlowConnectorType
		{
			get { return GetPropertyValue<SequenceFlowConnectorType>("PWFSeqConnType"); }
			set { SetPropertyValue("PWFSeqConnType", value); }
		}
		#endregion

		#region Conditions region
		public Common.Properties.Connector.ConditionType_Enum ConditionType 
		{
			get 
			{ 
				// Stored "R" reads as Rule and "P" as Procedure; anything else, including null,
				// reads as Default. The setter writes "D" for Default, so an unknown stored value
				// becomes "D" after a read-then-write round trip.
				string MBPC_MacroValue = GetPropertyValue<string>("PWFSeqConnCndType");
				if(MBPC_MacroValue == "R")
					 return Common.Properties.Connector.ConditionType_Enum.Rule;
				else if (MBPC_MacroValue == "P")
					 return Common.Properties.Connector.ConditionType_Enum.Procedure;
				else 
					return Common.Properties.Connector.ConditionType_Enum.Default;
			}
			set 
			{
				string MBPC_MacroValue;
				switch (value)
				{
					case Common.Properties.Connector.ConditionType_Enum.Rule:
						MBPC_MacroValue = "R";
						break;
					case Common.Properties.Connector.ConditionType_Enum.Procedure:
						MBPC_MacroValue = "P";
						break;
					default:
						MBPC_MacroValue = "D";
						break;
				}
				SetPropertyValue("PWFSeqConnCndType", MBPC_MacroValue);
			}
		}
		/// <summary>
		/// A conditional Gateway source whose ConditionProcedure has a non-empty key overrides the
		/// stored type. For example, with "R" stored and such a gateway as From, this returns
		/// false.
		/// </summary>
		public bool IsRule
		{
			get 
			{
				Gateway gateway = From as Gateway;
				if(
					gateway != null && 
					gateway.IsConditional && 
					gateway.ConditionProcedure != null &&
					gateway.ConditionProcedure.EntityKey != Udm.Framework.EntityKey.Empty
				)
					return false;
				return GetPropertyValue<string>("PWFSeqConnCndType") == "R";
			
			}
		}
		public RuleDeclaration ConditionRule
		{
			get { return GetPropertyValue<RuleDeclaration>("PWFSeqConnCndRule"); }
			set { SetPropertyValue("PWFSeqConnCndRule", value); }
		}
		public int ConditionCode
		{
			get { return GetPropertyValue<int>("PWFSeqConnCndCode"); }
			set { SetPropertyValue("PWFSeqConnCndCode", value); }
		}
		#endregion

		/// <summary>
		/// Renews the Guids of rule declarations named through this class's BusinessProcessRule
		/// attribute.
		/// </summary>
		public override void ResetUniqueProperties()
		{
			BusinessProcessDiagramDocument.ResetElementUniqueProperties(this);
		}
		public override PropertiesObjectEx Copy(CopyDictionary env)
		{
			Connector copy = (Connector)base.Copy(env);
			return copy;
		}
		/// <summary>
		/// Returns null when there is no part or model, no procedure reference or key, or when the
		/// key resolves to something that is not a Procedure.
		/// </summary>
		public Procedure GetConditionProcedure()
		{
			BusinessProcessDiagramPart part = Part;
			if (part != null && part.Model != null)
			{
				KBObjectReference procRef = GetPropertyValue<KBObjectReference>("PWFSeqConnCndPrg");
				if (procRef != null && procRef.EntityKey != null)
				{
					return KBObject.Get(part.Model, procRef.EntityKey) as Procedure;
				}
			}
			return null;
		}

		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			// The base handler runs first; only changes to PWFSeqConnText are then copied into the
			// label's Text.
			base.OnPropertyValueChanged(args);
			if (args.Name == "PWFSeqConnText")
			{
				Label.SilentSetPropertyValue("Text", args.Value);
			}
		}
		public override String Type
		{
			get
			{
				// Any kind other than Association, including unrecognized values, is reported as a
				// sequence flow.
				switch(ConnectorType)
				{
					case ConnectorType.Association: return Common.Resources.Messages.AssociationConnector;
					case ConnectorType.SequenceFlow: return Common.Resources.Messages.SequenceFlowConnector;
					default: return Common.Resources.Messages.SequenceFlowConnector;
				}				
			}
		}
		public override String Description
		{
			get
			{
				// With both ends descriptive, the result has the form 'Start' -> 'Task'; otherwise
				// the base description is used.
				IDescriptive fromObj = From as IDescriptive;
				IDescriptive toObj = To as IDescriptive;
				if (fromObj != null && toObj != null)
				{
					return string.Format("'{0}' -> '{1}'", fromObj.Description, toObj.Description);
				}
				return base.Description;
			}
		}
	}
}
