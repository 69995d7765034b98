/*
 * Manages a business process diagram and keeps a link to the part that owns it. When an element is
 * added, it receives that part's model if it has none, so elements dropped into the diagram can
 * resolve knowledge base objects. A static helper gives new identifiers to the rule declarations
 * an element carries. It also lists the diagram's flow nodes, including those inside groups.
 */
using System;
using System.Collections.Generic;
using Jalnora.Aldanix.Diagram;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	[Serializable]
	[KmwElement]	
	public class BusinessProcessDiagramDocument : DiagramDocument, IFlowNodeSet
	{
		#region fields
		/// <summary>
		/// Set from outside through Part; while it is null, added elements keep whatever model they
		/// already carry.
		/// </summary>
		private BusinessProcessDiagramPart m_Part;
		#endregion

		#region constructors
		public BusinessProcessDiagramDocument ()
		{
		}

		public BusinessProcessDiagramDocument(PropDefinitionCollection propDefinitionCollection)
			: base(propDefinitionCollection)
		{
		}

		public BusinessProcessDiagramDocument(object owner, PropDefinitionCollection propDefinitionCollection)
			: base(owner, propDefinitionCollection)
		{
		}

		public BusinessProcessDiagramDocument(Type extendedType)
			: base(extendedType)
		{
		}

		public BusinessProcessDiagramDocument(System.Runtime.Serialization.SerializationInfo information, System.Runtime.Serialization.StreamingContext context)
			: base(information, context)
		{
		}
		#endregion

		#region properties
		public BusinessProcessDiagramPart Part
		{
			get { return m_Part; }
			set { m_Part = value; }
		}
		#endregion

		protected override void OnElementAdding(ChildElementEventArgs args)
		{
			// Only elements without a model are changed. The model is set and deserialization
			// ensured before base.OnElementAdding runs, so the element arrives with its model in
			// place.
			if (Part != null && args.ChildElement.GetPropertyValue<KBModel>("Model") == null)
			{
				args.ChildElement.SetPropertyValue("Model", Part.Model);
				args.ChildElement.EnsureDeserialization();
			}
			base.OnElementAdding(args);
		}
		/// <summary>
		/// Reads every BusinessProcessRule attribute on the element, takes the RuleDeclaration
		/// named by its RuleProperty, and gives it a fresh Guid. Attributes whose rule is null are
		/// skipped.
		/// </summary>
		internal static void ResetElementUniqueProperties(DiagramElement element)
		{
			foreach (BusinessProcessRuleAttribute attr in Utils.ReflectionHelper.GetAttributes<BusinessProcessRuleAttribute>(element))
			{
				CustomTypes.RuleDeclaration rule = Helpers.PropertiesHelper.GetReferencedPropertyValue<CustomTypes.RuleDeclaration>(element, attr.RuleProperty);
				if (rule != null)
				{
					rule.Guid = Guid.NewGuid();
				}
			}
		}

		#region IFlowNodeSet Members
		/// <summary>
		/// Runs lazily as the caller enumerates. Elements with a Parent are skipped. A top-level
		/// Group contributes its nodes through its own GetFlowNodes, and any other element kind is
		/// ignored.
		/// </summary>
		public IEnumerable<FlowNode> GetFlowNodes()
		{
			foreach (DiagramElement element in this)
			{
				if (element.Parent == null)
				{
					if (element is FlowNode)
					{
						yield return (FlowNode)element;
					}
					else if (element is Group)
					{
						foreach (FlowNode node in ((Group)element).GetFlowNodes())
						{
							yield return node;
						}
					}
				}
			}
		}
		#endregion
	}
}
