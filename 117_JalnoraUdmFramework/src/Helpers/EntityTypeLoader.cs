using System;
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Loaders;
using Jalnora.Udm.Architecture.Common.Managers;
using Jalnora.Udm.Architecture.Common.Objects;
using UdmLoaders = Jalnora.Udm.Architecture.Common.Loaders.Loaders;

namespace Jalnora.Udm.Framework.Helpers
{
	/// <summary>
	/// The <see cref="Jalnora.Udm.Framework.EntityType"/> internal loader.
	/// </summary>
	/// <remarks>
	/// This class implements a simple cache for EntityTypes. All code has to execute queries using
	/// this class instead of using the UdmLayer to load types and properties system cache is used if
	/// the object is already loaded.
	/// <para>
	/// In this class you will find methods that retrieve internal UDM entities too. This is done to
	/// avoid client code to call UdmLayer objects.
	/// </para>
	/// </remarks>
	internal class EntityTypeLoader
	{
		/// <summary>
		/// The parent <see cref="Jalnora.Udm.Framework.UdmKnowledgeBase"/>.
		/// </summary>
		private UdmKnowledgeBase m_KB;
		/// <summary>
		/// <see cref="Jalnora.Udm.Architecture.Common.Objects.IEntityType"/> dictionary by Id.
		/// </summary>
		private Dictionary<int, IEntityType> m_CachedTypes;
		/// <summary>
		/// <see cref="Jalnora.Udm.Architecture.Common.Objects.IUdmEntity"/> dictionary by type.
		/// </summary>
		private Dictionary<int, IUdmEntity> m_EntityTypes;
		/// <summary>
		/// <see cref="Jalnora.Udm.Framework.EntityType"/> dictionary by type.
		/// </summary>
		private Dictionary<int, EntityType> m_Types;

		/// <summary>
		/// Initializes a new instance of the <see cref="Jalnora.Udm.Framework.Helpers.EntityTypeLoader"/> class.
		/// </summary>
		/// <param name="kb">The KB.</param>
		public EntityTypeLoader(UdmKnowledgeBase kb)
		{
			m_KB = kb;
			m_CachedTypes = new Dictionary<int, IEntityType>();
			m_EntityTypes = new Dictionary<int, IUdmEntity>();
			m_Types = new Dictionary<int, EntityType>();
		}

		/// <summary>
		/// Returns the <see cref="Jalnora.Udm.Framework.EntityType"/> for the given internal id.
		/// </summary>
		/// <param name="internalTypeId">The internal UDM type id.</param>
		/// <returns>The EntityType or <value>null</value> if the entity is not found in the KB.</returns>
		public EntityType GetType(int internalTypeId)
		{
			EntityType entityType = null;
			// Entries are only stored after a full load, so a type whose root entity is missing is
			// looked up again on every call.
			if (m_Types.TryGetValue(internalTypeId, out entityType))
				return entityType;

			IEntityType udmEType = GetInternalType(internalTypeId);
			if (udmEType == null)
				return null;

			entityType = new EntityType(m_KB, udmEType);
			// A type with no Root entity in the KB is treated as not found and is not cached.
			Entity rootEType = m_KB.GetEntity(EntityType.BuiltInType.Root, internalTypeId);
			if (rootEType == null)
				return null;

			// Copies the root entity's data into the new EntityType before it is cached, so cached
			// instances are always fully loaded.
			Entity.LoadFrom<EntityType>(entityType, rootEType);

			m_Types[entityType.Id] = entityType;
			return entityType;
		}

		/// <summary>
		/// Returns an enumeration of the modelable types in the KB.
		/// </summary>
		/// <returns>An <see cref="System.Collections.Generic.IEnumerable`1"/> of
		/// <see cref="Jalnora.Udm.Framework.EntityType"/>s</returns>
		public IEnumerable<EntityType> GetModelables()
		{
			IEnumerable<IEntityType> entityTypes =
				UdmLoaders.EntityTypeLoader.GetByKB_EntityTypeIsModelable(m_KB.Location, 1);
			// Modelable types that cannot be resolved to an EntityType are skipped rather than
			// yielded as null.
			foreach (IEntityType entityType in entityTypes)
			{
				EntityType eType = GetType(entityType.Id);
				if (eType != null)
					yield return eType;
			}
		}

		/// <summary>
		/// Returns the UDM entity that describes a type, keyed under the KB's internal root. Null
		/// results are cached as well, so a missing entity is not queried again until the loader is
		/// recreated.
		/// </summary>
		internal IUdmEntity GetEntity(int typeId)
		{
			IUdmEntity udmEntity;
			if (!m_EntityTypes.TryGetValue(typeId, out udmEntity))
			{
				EntityTypeKey entityTypeKey = new EntityTypeKey(m_KB.Location, m_KB.InternalRootId);
				udmEntity = UdmLoaders.UdmEntityLoader.Get(new UdmEntityKey(entityTypeKey, typeId));
				m_EntityTypes[typeId] = udmEntity;
			}
			return udmEntity;
		}

		/// <summary>
		/// Uncached lookup of the type by id in the KB's location.
		/// </summary>
		private IEntityType GetInternalType(int id)
		{
			IEntityType iType = UdmLoaders.EntityTypeLoader.Get(new EntityTypeKey(m_KB.Location, id));
			return iType;
		}

		/// <summary>
		/// Resolves a type by its global id: the GUID is looked up as an entity first, and that
		/// entity's id is then used as the type id.
		/// </summary>
		public IEntityType GetInternalType(Guid globalId)
		{
			IUdmEntity entity = UdmLoaders.UdmEntityLoader.GetByKB_EntityGuid(m_KB.Location, globalId.ToString());
			if (entity != null)
				return GetInternalType(entity.Id);
			return null;
		}

		internal IEntityType GetUdmType(IModelEntityVersion iUdmEntity)
		{
			IEntityType type;
			int typeId = iUdmEntity.Key.UdmEntityKey.TypeKey.Id;
			// Misses are stored even when the lookup returns null, so an unknown type id keeps
			// returning null until ResetCache is called.
			if (!m_CachedTypes.TryGetValue(typeId, out type))
			{
				type = GetInternalType(typeId);
				m_CachedTypes[typeId] = type;
			}
			return type;
		}

		internal IEntityType GetUdmType(IUdmEntity iUdmEntity)
		{
			IEntityType type;
			int typeId = iUdmEntity.TypeKey.Id;
			if (!m_CachedTypes.TryGetValue(typeId, out type))
			{
				// Takes the type from the entity itself instead of querying by id; the first
				// entity seen for a type id decides the cached instance.
				type = iUdmEntity.Type;
				m_CachedTypes[typeId] = type;
			}
			return type;
		}

		/// <summary>
		/// Exposes only the types cached by the GetUdmType overloads, not those held by GetType.
		/// </summary>
		internal IEnumerable<IEntityType> Types { get { return m_CachedTypes.Values; } }

		/// <summary>
		/// Clears only the GetUdmType cache; EntityType and UdmEntity entries survive a reset.
		/// </summary>
		internal void ResetCache()
		{
			m_CachedTypes.Clear();
		}
	}
}
