/*
 * Property holder for one transaction attribute, with its definitions loaded by the loader named
 * in the attribute. It adds the model and KB object properties to its definition. It exposes the
 * attribute's name as a Kmw XML attribute. Through explicit interface members, it leads back to
 * the owning transaction and model.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Resources;
using System.Xml.Serialization;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Parts.Structure
{
	[ObjectPropertyDefinition("TransactionAttribute", DefinitionLoader="CaldaTro.Resolvers.TransactionAttributeDefinitionLoader, CaldaTro.Resolvers")]
	public class TransactionAttributeProperties : PropertiesObjectExtensible, IKBObjectMember, IModelable
	{
		private readonly TransactionAttribute m_Attribute;
		
		public TransactionAttributeProperties(TransactionAttribute trnAttribute)
		{
			m_Attribute = trnAttribute;
		}

		/// <summary>
		/// The base definition is extended first, then the two standard properties are added, both
		/// bound to this type.
		/// </summary>
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			
			base.ExtendObjectPropertyDefinition (propDefinition);
			
			propDefinition.Add(StandardProperties.DefineModelProperty<TransactionAttributeProperties>());
			propDefinition.Add(StandardProperties.DefineKBObjectProperty<TransactionAttributeProperties>());
		}

		public TransactionAttribute Attribute
		{
			get{return m_Attribute;}
		}

		/// <summary>
		/// Serialized as an XML attribute named "Attribute" rather than as a child element.
		/// </summary>
		[KmwElement("Attribute", Type=KmwElementType.Attribute)]
		internal string AttributeName
		{
			get	{return Attribute.Name;}
		}

		#region IKBObjectMember Members

		/// <summary>
		/// The owning object is the transaction that contains the attribute.
		/// </summary>
		KBObject IKBObjectMember.KBObject { get { return m_Attribute.Transaction; } }

		#endregion

		#region IModelable Members

		KBModel IModelable.Model { get { return m_Attribute.Model; } }

		#endregion
	}
}
