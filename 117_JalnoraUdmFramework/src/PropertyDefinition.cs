using System;
using Jalnora.Udm.BL;

namespace Jalnora.Udm.Framework
{
	public class PropertyDefinition : Entity
	{
		private readonly string m_PropertyName;
		/// <summary>
		/// A fresh random Guid per instance, since property definitions are never stored and need
		/// no stable identity.
		/// </summary>
		Guid m_FakeGuid = Guid.NewGuid();
		public PropertyDefinition(UdmKnowledgeBase kb, string propertyName): base(kb.ModelNone, EntityType.BuiltInType.Property)
		{
			m_PropertyName = propertyName;
			// The underlying entity GUID is the property name, so two definitions with the same
			// name share it.
			UdmEntity.GUID = propertyName;
			Name = "Property: " + propertyName;
		}

		/// <summary>
		/// Gets or sets the global unique identifier (PropertyDefinitions are not stored, so it won't be saved)
		/// </summary>
		public override System.Guid Guid
		{
			get { return m_FakeGuid; }
			set { m_FakeGuid = value; }
		}

		/// <summary>
		/// Sets the "guid" (GUID property) of the underlying entity to the property name
		/// </summary>
		internal override void SetUdmEntityGuid()
		{
			// Keeps the underlying GUID tied to the property name rather than to Guid.
			UdmEntity.GUID = m_PropertyName;
		}


	}
}
