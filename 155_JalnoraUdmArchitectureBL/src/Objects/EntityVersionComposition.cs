using System;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.BL.Loaders;
using Jalnora.Udm.Architecture.BL.Managers;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Objects
{
	/// <summary>
	/// The business layer's EntityVersionComposition over its data object (EntityVersionCompositionData): the values are kept in the data
	/// object, a change to a saved one marks it modified, and Save writes it through the EntityVersionComposition manager
	/// (inserted when new, updated when modified).
	/// </summary>
	public class EntityVersionComposition : IEntityVersionComposition
	{
		EntityVersionCompositionData m_Data;
		IEntityVersion m_ComponentEntityVersion;
		IEntityVersion m_CompoundEntityVersion;

		internal EntityVersionComposition(EntityVersionCompositionData data)
		{
			m_Data = data;
		}

		void Changed()
		{
			if (m_Data.Mode == Mode.Unchanged)
				m_Data.Mode = Mode.Modified;
		}

		public Mode Mode
		{
			get { return m_Data.Mode; }
			set { m_Data.Mode = value; }
		}

		public void SetModeUnchanged()
		{
			m_Data.Mode = Mode.Unchanged;
		}

		public EntityVersionCompositionData GetEntityVersionCompositionData()
		{
			return m_Data;
		}

		public EntityVersionCompositionKey Key
		{
			get { return m_Data.Key; }
			set
			{
				if (!Equals(m_Data.Key, value))
				{
					m_Data.Key = value;
					Changed();
				}
			}
		}

		public EntityVersionKey ComponentEntityVersionKey
		{
			get { return m_Data.ComponentEntityVersionKey; }
			set
			{
				if (!Equals(m_Data.ComponentEntityVersionKey, value))
				{
					m_Data.ComponentEntityVersionKey = value;
					Changed();
				}
			}
		}

		public EntityVersionKey CompoundEntityVersionKey
		{
			get { return m_Data.CompoundEntityVersionKey; }
			set
			{
				if (!Equals(m_Data.CompoundEntityVersionKey, value))
				{
					m_Data.CompoundEntityVersionKey = value;
					Changed();
				}
			}
		}

		/// <summary>
		/// Loaded by ComponentEntityVersionKey when first read (again when the key has changed since).
		/// </summary>
		public IEntityVersion ComponentEntityVersion
		{
			get
			{
				if (ComponentEntityVersionKey != null && (m_ComponentEntityVersion == null || !Equals(m_ComponentEntityVersion.Key, ComponentEntityVersionKey)))
					m_ComponentEntityVersion = BLLoaders.EntityVersionLoader.Get(ComponentEntityVersionKey);
				return m_ComponentEntityVersion;
			}
			set
			{
				m_ComponentEntityVersion = value;
				ComponentEntityVersionKey = value != null ? value.Key : null;
			}
		}

		/// <summary>
		/// Loaded by CompoundEntityVersionKey when first read (again when the key has changed since).
		/// </summary>
		public IEntityVersion CompoundEntityVersion
		{
			get
			{
				if (CompoundEntityVersionKey != null && (m_CompoundEntityVersion == null || !Equals(m_CompoundEntityVersion.Key, CompoundEntityVersionKey)))
					m_CompoundEntityVersion = BLLoaders.EntityVersionLoader.Get(CompoundEntityVersionKey);
				return m_CompoundEntityVersion;
			}
			set
			{
				m_CompoundEntityVersion = value;
				CompoundEntityVersionKey = value != null ? value.Key : null;
			}
		}

		/// <summary>
		/// A new object is inserted, a changed one updated; an unchanged
		/// one has nothing to write.
		/// </summary>
		public void Save()
		{
			switch (m_Data.Mode)
			{
				case Mode.Unchanged:
					return;
				case Mode.New:
					BLManagers.EntityVersionCompositionManager.Insert(this);
					break;
				default:
					BLManagers.EntityVersionCompositionManager.Update(this);
					break;
			}
			SetModeUnchanged();
		}

		public void Delete()
		{
			BLManagers.EntityVersionCompositionManager.Delete(this);
		}

		public bool Validate()
		{
			return BLManagers.EntityVersionCompositionManager.Validate(this);
		}

		public bool Validate(OutputMessages output)
		{
			return BLManagers.EntityVersionCompositionManager.Validate(this, output);
		}
	}
}
