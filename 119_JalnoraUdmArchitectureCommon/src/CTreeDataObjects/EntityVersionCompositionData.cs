/*
 * Records that one entity version is a component of another, compound entity version. The record
 * holds only its key, which contains both version keys, and a Mode marker that starts as New. The
 * two version-key properties read and write through the current Key, while KB and the six id
 * properties are read-only views taken from Key. Instances come from the static factories, because
 * the constructors are protected.
 */
using System;
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.DataObjects
{
	[Serializable]
	public class EntityVersionCompositionData
	{
		protected Mode m_Mode;
		protected EntityVersionCompositionKey m_Key;
		protected EntityVersionCompositionData()
		{
			m_Key = new EntityVersionCompositionKey();
			m_Mode = Mode.New;
		}
		protected EntityVersionCompositionData(EntityVersionCompositionData entityVersionComposition)
		{
			m_Key = new EntityVersionCompositionKey(entityVersionComposition.Key);
			m_Mode = entityVersionComposition.Mode;
		}
		/// <summary>
		/// Chains to the parameterless constructor so that Key exists before both version keys are
		/// stored in it.
		/// </summary>
		protected EntityVersionCompositionData(EntityVersionKey componentEntityVersion, EntityVersionKey compoundEntityVersion)
			: this()
		{
			ComponentEntityVersionKey = componentEntityVersion;
			CompoundEntityVersionKey = compoundEntityVersion;
		}
		public static EntityVersionCompositionData CreateEntityVersionCompositionData()
		{
			return new EntityVersionCompositionData();
		}
		public static EntityVersionCompositionData CreateEntityVersionCompositionData(EntityVersionCompositionData entityVersionComposition)
		{
			return new EntityVersionCompositionData(entityVersionComposition);
		}
		public static EntityVersionCompositionData CreateEntityVersionCompositionData(EntityVersionKey componentEntityVersion, EntityVersionKey compoundEntityVersion)
		{
			return new EntityVersionCompositionData(componentEntityVersion, compoundEntityVersion);
		}
		public EntityVersionCompositionKey Key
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
		public EntityVersionKey ComponentEntityVersionKey
		{
			get
			{
				return (Key.ComponentEntityVersionKey);
			}
			set
			{
				Key.ComponentEntityVersionKey = value;
			}
		}
		public EntityVersionKey CompoundEntityVersionKey
		{
			get
			{
				return (Key.CompoundEntityVersionKey);
			}
			set
			{
				Key.CompoundEntityVersionKey = value;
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
		/// <summary>
		/// Parameters come as entity id before type id, while EntityVersionData.CreateKey takes
		/// type id first, so they are reordered here. For example, CreateKey(kb, 5, 2, 1, 9, 3, 4)
		/// gives component entity 5 of type 2, version 1, and compound entity 9 of type 3, version
		/// 4, both in the same kb.
		/// </summary>
		public static EntityVersionCompositionKey CreateKey(
			string kb,
			int ComponentEntityId,
			int ComponentEntityTypeId,
			int ComponentEntityVersionId,
			int CompoundEntityId,
			int CompoundEntityTypeId,
			int CompoundEntityVersionId)
		{
			EntityVersionKey cev = EntityVersionData.CreateKey(kb, ComponentEntityTypeId, ComponentEntityId, ComponentEntityVersionId);
			EntityVersionKey compev = EntityVersionData.CreateKey(kb, CompoundEntityTypeId, CompoundEntityId, CompoundEntityVersionId);
			return new EntityVersionCompositionKey(cev, compev);
		}
		/// <summary>
		/// Read-only, like the id properties below; to change any of these values, replace a
		/// version key or the Key itself.
		/// </summary>
		public string KB
		{
			get
			{
				return (Key.KB);
			}
		}
		public int ComponentEntityId
		{
			get
			{
				return (Key.ComponentEntityId);
			}
		}
		public int ComponentEntityTypeId
		{
			get
			{
				return (Key.ComponentEntityTypeId);
			}
		}
		public int ComponentEntityVersionId
		{
			get
			{
				return (Key.ComponentEntityVersionId);
			}
		}
		public int CompoundEntityId
		{
			get
			{
				return (Key.CompoundEntityId);
			}
		}
		public int CompoundEntityTypeId
		{
			get
			{
				return (Key.CompoundEntityTypeId);
			}
		}
		public int CompoundEntityVersionId
		{
			get
			{
				return (Key.CompoundEntityVersionId);
			}
		}
	}
}
