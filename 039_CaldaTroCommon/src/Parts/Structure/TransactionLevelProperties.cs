/*
 * Property holder for a transaction level. It adds the model and KB object properties, plus a
 * hidden metadata property, to its definition. Through explicit interface members, it leads back
 * to the level's transaction and that transaction's model.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;
using System.ComponentModel;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Parts.Structure
{
	[ObjectPropertyDefinition("TransactionLevel")]
	public class TransactionLevelProperties : PropertiesObjectExtensible, IKBObjectMember, IModelable
	{
		private readonly TransactionLevel m_Level;
		public TransactionLevelProperties(TransactionLevel trnLevel)
		{
			m_Level = trnLevel;
		}

		
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			
			base.ExtendObjectPropertyDefinition (propDefinition);
			
			propDefinition.Add(StandardProperties.DefineModelProperty<TransactionLevelProperties>());
			propDefinition.Add(StandardProperties.DefineKBObjectProperty<TransactionLevelProperties>());

			// OBJECT_METADATA is a string that is hidden from property browsing, has an empty
			// default, and carries a "FlagSpecificable" entry with an empty value.
			propDefinition.AddDefinition("OBJECT_METADATA", typeof(string), string.Empty, new System.Attribute[] { new BrowsableAttribute(false) },
				new KeyValuePair<string, string>[] { new KeyValuePair<string, string>("FlagSpecificable", "") });
		}

		#region IKBObjectMember Members

		KBObject IKBObjectMember.KBObject { get { return m_Level.Transaction; } }

		#endregion

		#region IModelable Members

		/// <summary>
		/// The model is reached through the transaction, not stored on the level.
		/// </summary>
		KBModel IModelable.Model { get { return m_Level.Transaction.Model; } }

		#endregion
	}
}
