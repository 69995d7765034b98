/*
 * Holds one property value of one entity within one model. It is addressed by a composite key made
 * of a model key, an entity key and a property id, and carries a Mode marker that starts as New.
 * Outside code creates instances through the static CreateEntityPropertyData factories, since
 * every constructor is protected. The convenience properties, such as PropertyId, EntityId and
 * ModelId, read and write through the current Key object rather than keeping their own copies.
 */
using System;
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.DataObjects
{
	[Serializable]
	public class EntityPropertyData
	{
		protected Mode m_Mode;
		protected EntityPropertyKey m_Key;
		protected string m_PropertyValue;
		protected EntityPropertyData()
		{
			m_Key = new EntityPropertyKey();
			m_Mode = Mode.New;
		}
		/// <summary>
		/// Copy constructor: builds a fresh EntityPropertyKey from the source's key, so the copy
		/// and the source do not share one top-level key object. It also carries over both value
		/// strings and the mode.
		/// </summary>
		protected EntityPropertyData(EntityPropertyData entityProperty)
		{
			m_Key = new EntityPropertyKey(entityProperty.Key);
			m_PropertyValue = entityProperty.PropertyValue;
			PropertyValueShort = entityProperty.PropertyValueShort;
			m_Mode = entityProperty.Mode;
		}
		/// <summary>
		/// Chains to the parameterless constructor first, so that Key exists before the setters
		/// below write into it; without that, Key would still be null here.
		/// </summary>
		protected EntityPropertyData(UdmModelKey udmModel, UdmEntityKey udmEntity, int propertyId)
			: this()
		{
			UdmModelKey = udmModel;
			UdmEntityKey = udmEntity;
			PropertyId = propertyId;
		}
		public static EntityPropertyData CreateEntityPropertyData()
		{
			return new EntityPropertyData();
		}
		public static EntityPropertyData CreateEntityPropertyData(EntityPropertyData entityProperty)
		{
			return new EntityPropertyData(entityProperty);
		}
		public static EntityPropertyData CreateEntityPropertyData(UdmModelKey udmModel, UdmEntityKey udmEntity, int propertyId)
		{
			return new EntityPropertyData(udmModel, udmEntity, propertyId);
		}
		public EntityPropertyKey Key
		{
			get
			{
				return (m_Key);
			}
			set
			{
				m_Key = value;
			}
		}
		public UdmModelKey UdmModelKey
		{
			get
			{
				return (Key.UdmModelKey);
			}
			set
			{
				Key.UdmModelKey = value;
			}
		}
		public UdmEntityKey UdmEntityKey
		{
			get
			{
				return (Key.UdmEntityKey);
			}
			set
			{
				Key.UdmEntityKey = value;
			}
		}
		public int PropertyId
		{
			get
			{
				return (Key.PropertyId);
			}
			set
			{
				Key.PropertyId = value;
			}
		}
		public Mode Mode
		{
			get
			{
				return (m_Mode);
			}
			set
			{
				m_Mode = value;
			}
		}
		public string PropertyValue
		{
			get
			{
				return (m_PropertyValue);
			}
			set
			{
				m_PropertyValue = value;
			}
		}
		/// <summary>
		/// Builds a full key from raw ids and uses the one kb for both the model key and the entity
		/// type key. For example, CreateKey(kb, 1, 2, 3, 4) gives model 1, entity type 2, entity 3
		/// and property 4.
		/// </summary>
		public static EntityPropertyKey CreateKey(string kb, int modelId, int entityTypeId, int entityId, int propertyId)
		{
			return new EntityPropertyKey(
				new UdmModelKey(kb, modelId),
				new UdmEntityKey(new EntityTypeKey(kb, entityTypeId), entityId),
				propertyId);
		}
		/// <summary>
		/// Read-only: the kb is taken from the model key, not from the entity's type key.
		/// </summary>
		public string KB
		{
			get
			{
				return (UdmModelKey.KB);
			}
		}
		public int EntityId
		{
			get
			{
				return (Key.UdmEntityKey.Id);
			}
			set
			{
				Key.UdmEntityKey.Id = value;
			}
		}
		public int ModelId
		{
			get
			{
				return (Key.UdmModelKey.Id);
			}
			set
			{
				Key.UdmModelKey.Id = value;
			}
		}
		public int EntityTypeId
		{
			get
			{
				return (Key.UdmEntityKey.TypeKey.Id);
			}
			set
			{
				Key.UdmEntityKey.TypeKey.Id = value;
			}
		}
	
		/// <summary>
		/// The value again when it is short (the store keeps short values in an indexed column).
		/// </summary>
		public string PropertyValueShort { get; set; }
	}
}
