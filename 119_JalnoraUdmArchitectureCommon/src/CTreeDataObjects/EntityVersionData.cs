/*
 * Carries one version of an entity: its key (entity key plus version id), several text fields,
 * user id and timestamp, parent version id, an optional compound version key, a type version id, a
 * binary payload and, when read alongside, the entity's header. Mode starts as New in fresh
 * instances. KB, EntityTypeId and EntityId are read-only views taken from the entity key inside
 * Key. EntityVersionCompositionData.CreateKey uses this class's CreateKey to build its two version
 * keys.
 */
using System;
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.DataObjects
{
	[Serializable]
	public class EntityVersionData
	{
		protected Mode m_Mode;
		protected EntityVersionKey m_Key;
		protected string m_Name;
		protected string m_Description;
		protected int m_UserId;
		protected DateTime m_Timestamp;
		protected int m_ParentVersionId;
		protected EntityVersionKey m_CompoundEntityVersionKey;
		protected string m_Comment;
		protected string m_Categories;
		protected string m_Properties;
		protected int m_TypeVersionId;
		protected BinaryStream m_Data;
		protected EntityVersionData()
		{
			m_Key = new EntityVersionKey();
			m_Mode = Mode.New;
		}
		/// <summary>
		/// Copy constructor: the key and, when present, the compound version key are rebuilt as new
		/// key objects. Data and UdmEntity are assigned as they stand rather than rebuilt like the
		/// keys.
		/// </summary>
		protected EntityVersionData(EntityVersionData entityVersion)
		{
			m_Key = new EntityVersionKey(entityVersion.Key);
			m_Name = entityVersion.Name;
			m_Description = entityVersion.Description;
			m_UserId = entityVersion.UserId;
			m_Timestamp = entityVersion.Timestamp;
			m_ParentVersionId = entityVersion.ParentVersionId;
			// A null compound key stays null in the copy instead of being passed to the
			// EntityVersionKey copy constructor.
			if (entityVersion.CompoundEntityVersionKey != null)
			{
				m_CompoundEntityVersionKey = new EntityVersionKey(entityVersion.CompoundEntityVersionKey);
			}
			m_Comment = entityVersion.Comment;
			m_Categories = entityVersion.Categories;
			m_Properties = entityVersion.Properties;
			m_TypeVersionId = entityVersion.TypeVersionId;
			m_Data = entityVersion.Data;
			UdmEntity = entityVersion.UdmEntity;
			m_Mode = entityVersion.Mode;
		}
		/// <summary>
		/// Chains to the parameterless constructor so that Key exists before the entity key is
		/// stored in it.
		/// </summary>
		protected EntityVersionData(UdmEntityKey udmEntity) : this()
		{
			UdmEntityKey = udmEntity;
		}
		public static EntityVersionData CreateEntityVersionData()
		{
			return new EntityVersionData();
		}
		public static EntityVersionData CreateEntityVersionData(EntityVersionData entityVersion)
		{
			return new EntityVersionData(entityVersion);
		}
		public static EntityVersionData CreateEntityVersionData(UdmEntityKey udmEntity)
		{
			return new EntityVersionData(udmEntity);
		}
		public EntityVersionKey Key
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
		public int Id
		{
			get
			{
				return (Key.Id);
			}
			set
			{
				Key.Id = value;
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
		public string Name
		{
			get
			{
				return (m_Name);
			}
			set
			{
				m_Name = value;
			}
		}
		public string Description
		{
			get
			{
				return (m_Description);
			}
			set
			{
				m_Description = value;
			}
		}
		public int UserId
		{
			get
			{
				return (m_UserId);
			}
			set
			{
				m_UserId = value;
			}
		}
		public DateTime Timestamp
		{
			get
			{
				return (m_Timestamp);
			}
			set
			{
				m_Timestamp = value;
			}
		}
		public int ParentVersionId
		{
			get
			{
				return (m_ParentVersionId);
			}
			set
			{
				m_ParentVersionId = value;
			}
		}
		public EntityVersionKey CompoundEntityVersionKey
		{
			get
			{
				return (m_CompoundEntityVersionKey);
			}
			set
			{
				m_CompoundEntityVersionKey = value;
			}
		}
		public string Comment
		{
			get
			{
				return (m_Comment);
			}
			set
			{
				m_Comment = value;
			}
		}
		public string Categories
		{
			get
			{
				return (m_Categories);
			}
			set
			{
				m_Categories = value;
			}
		}
		public string Properties
		{
			get
			{
				return (m_Properties);
			}
			set
			{
				m_Properties = value;
			}
		}
		public int TypeVersionId
		{
			get
			{
				return (m_TypeVersionId);
			}
			set
			{
				m_TypeVersionId = value;
			}
		}
		public BinaryStream Data
		{
			get
			{
				return (m_Data);
			}
			set
			{
				m_Data = value;
			}
		}
		/// <summary>
		/// Read-only; like EntityTypeId and EntityId below, it is derived from the entity key held
		/// by Key.
		/// </summary>
		public string KB
		{
			get
			{
				return (UdmEntityKey.KB);
			}
		}
		public int EntityTypeId
		{
			get
			{
				return (UdmEntityKey.TypeKey.Id);
			}
		}
		public int EntityId
		{
			get
			{
				return (UdmEntityKey.Id);
			}
		}
		/// <summary>
		/// Takes the entity type id before the entity id. For example, CreateKey(kb, 2, 5, 1) gives
		/// version 1 of entity 5, whose type is 2 in that kb.
		/// </summary>
		public static EntityVersionKey CreateKey(string kb, int entityTypeId, int entityId, int versionId)
		{
			return new EntityVersionKey(new UdmEntityKey(new EntityTypeKey(kb, entityTypeId), entityId), versionId);
		}
	
		/// <summary>
		/// The entity's header, when it was read together with the version.
		/// </summary>
		public UdmEntityData UdmEntity { get; set; }
	}
}
