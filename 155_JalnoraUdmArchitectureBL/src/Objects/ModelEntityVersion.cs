/*
 * Keeps one entity-version record in a data object that callers can also reach directly, and
 * tracks whether that record needs writing. Each setter compares the old and new value and calls
 * Changed only on a real difference, so Mode records whether anything moved. The related model and
 * entity objects are cached beside the data and fetched through the loaders whenever their key no
 * longer matches the cache. Save reads Mode to pick insert or update and then resets it, while
 * Delete and Validate just hand the object to the manager.
 */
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
	/// The business layer's ModelEntityVersion over its data object (ModelEntityVersionData): the values are kept in the data
	/// object, a change to a saved one marks it modified, and Save writes it through the ModelEntityVersion manager
	/// (inserted when new, updated when modified).
	/// </summary>
	public class ModelEntityVersion : IModelEntityVersion
	{
		/// <summary>
		/// The only store for the field values. GetModelEntityVersionData returns this same
		/// instance, so writes made through it skip Changed and leave Mode as it was.
		/// </summary>
		ModelEntityVersionData m_Data;
		/// <summary>
		/// Cache for UdmModel, checked against UdmModelKey on every read.
		/// </summary>
		IUdmModel m_UdmModel;
		/// <summary>
		/// Cache for UdmEntity, checked against UdmEntityKey on every read.
		/// </summary>
		IUdmEntity m_UdmEntity;

		internal ModelEntityVersion(ModelEntityVersionData data)
		{
			m_Data = data;
		}

		/// <summary>
		/// Only Unchanged is promoted to Modified. A New object stays New, so a later Save still
		/// inserts it instead of updating a row that does not exist yet.
		/// </summary>
		void Changed()
		{
			if (m_Data.Mode == Mode.Unchanged)
				m_Data.Mode = Mode.Modified;
		}

		public Mode Mode
		{
			get { return m_Data.Mode; }
			// Writes the mode directly, without the Unchanged-to-Modified rule that the value
			// setters follow.
			set { m_Data.Mode = value; }
		}

		public void SetModeUnchanged()
		{
			m_Data.Mode = Mode.Unchanged;
		}

		public ModelEntityVersionData GetModelEntityVersionData()
		{
			return m_Data;
		}

		public ModelEntityVersionKey Key
		{
			get { return m_Data.Key; }
			set
			{
				// The static Equals accepts null on either side. Assigning an equal key does
				// nothing, so Mode stays Unchanged.
				if (!Equals(m_Data.Key, value))
				{
					m_Data.Key = value;
					Changed();
				}
			}
		}

		public UdmModelKey UdmModelKey
		{
			get { return m_Data.UdmModelKey; }
			set
			{
				if (!Equals(m_Data.UdmModelKey, value))
				{
					m_Data.UdmModelKey = value;
					Changed();
				}
			}
		}

		public UdmEntityKey UdmEntityKey
		{
			get { return m_Data.UdmEntityKey; }
			set
			{
				if (!Equals(m_Data.UdmEntityKey, value))
				{
					m_Data.UdmEntityKey = value;
					Changed();
				}
			}
		}

		/// <summary>
		/// Loaded by UdmModelKey when first read (again when the key has changed since).
		/// </summary>
		public IUdmModel UdmModel
		{
			get
			{
				// The loader runs when a key is set and the cache is empty or holds another key.
				// For example, after UdmModelKey changes from A to B, the next read replaces the
				// cached A model with B.
				if (UdmModelKey != null && (m_UdmModel == null || !Equals(m_UdmModel.Key, UdmModelKey)))
					m_UdmModel = BLLoaders.UdmModelLoader.Get(UdmModelKey);
				return m_UdmModel;
			}
			set
			{
				m_UdmModel = value;
				// The key follows the assigned object and may mark the record modified; assigning
				// null clears the key.
				UdmModelKey = value != null ? value.Key : null;
			}
		}

		/// <summary>
		/// Loaded by UdmEntityKey when first read (again when the key has changed since).
		/// </summary>
		public IUdmEntity UdmEntity
		{
			get
			{
				// Before loading, the entity data already carried in m_Data is wrapped, but only
				// when its key matches UdmEntityKey. This avoids a loader call for an entity that
				// arrived with the record.
				if (m_UdmEntity == null && m_Data.UdmEntity != null && Equals(m_Data.UdmEntity.Key, UdmEntityKey))
				{
					m_UdmEntity = new UdmEntity(m_Data.UdmEntity);
					// Wrapping is not an edit, so the new wrapper starts as Unchanged and its own
					// Save has nothing to write.
					m_UdmEntity.SetModeUnchanged();
				}
				// This is the fallback when the carried data is absent or stale, or when the key
				// changed after the wrapper was cached.
				if (UdmEntityKey != null && (m_UdmEntity == null || !Equals(m_UdmEntity.Key, UdmEntityKey)))
					m_UdmEntity = BLLoaders.UdmEntityLoader.Get(UdmEntityKey);
				return m_UdmEntity;
			}
			set
			{
				m_UdmEntity = value;
				// As with UdmModel, the key is taken from the object, so assigning an entity with
				// a different key marks the record modified.
				UdmEntityKey = value != null ? value.Key : null;
			}
		}

		public int EntityVersionId
		{
			get { return m_Data.EntityVersionId; }
			set
			{
				if (!Equals(m_Data.EntityVersionId, value))
				{
					m_Data.EntityVersionId = value;
					Changed();
				}
			}
		}

		public DateTime Timestamp
		{
			get { return m_Data.Timestamp; }
			set
			{
				if (!Equals(m_Data.Timestamp, value))
				{
					m_Data.Timestamp = value;
					Changed();
				}
			}
		}

		public string Name
		{
			get { return m_Data.Name; }
			set
			{
				if (!Equals(m_Data.Name, value))
				{
					m_Data.Name = value;
					Changed();
				}
			}
		}

		public string Description
		{
			get { return m_Data.Description; }
			set
			{
				if (!Equals(m_Data.Description, value))
				{
					m_Data.Description = value;
					Changed();
				}
			}
		}

		public int ModelParentEntityTypeId
		{
			get { return m_Data.ModelParentEntityTypeId; }
			set
			{
				if (!Equals(m_Data.ModelParentEntityTypeId, value))
				{
					m_Data.ModelParentEntityTypeId = value;
					Changed();
				}
			}
		}

		public int ModelParentEntityId
		{
			get { return m_Data.ModelParentEntityId; }
			set
			{
				if (!Equals(m_Data.ModelParentEntityId, value))
				{
					m_Data.ModelParentEntityId = value;
					Changed();
				}
			}
		}

		public int ModelUserId
		{
			get { return m_Data.ModelUserId; }
			set
			{
				if (!Equals(m_Data.ModelUserId, value))
				{
					m_Data.ModelUserId = value;
					Changed();
				}
			}
		}

		/// <summary>
		/// A new object is inserted, a changed one updated; an unchanged
		/// one has nothing to write.
		/// </summary>
		public void Save()
		{
			// Unchanged returns at once. New inserts, and every other mode, Modified included,
			// updates. If the manager throws, the reset below is skipped, so Mode keeps its value
			// and a second Save attempts the write again.
			switch (m_Data.Mode)
			{
				case Mode.Unchanged:
					return;
				case Mode.New:
					BLManagers.ModelEntityVersionManager.Insert(this);
					break;
				default:
					BLManagers.ModelEntityVersionManager.Update(this);
					break;
			}
			// After a successful insert or update the record counts as saved, so calling Save
			// twice in a row writes only once.
			SetModeUnchanged();
		}

		public void Delete()
		{
			// Mode is left untouched here; only the manager acts on the deletion.
			BLManagers.ModelEntityVersionManager.Delete(this);
		}

		public bool Validate()
		{
			return BLManagers.ModelEntityVersionManager.Validate(this);
		}

		/// <summary>
		/// Same check as Validate(), with the manager's messages collected in output.
		/// </summary>
		public bool Validate(OutputMessages output)
		{
			return BLManagers.ModelEntityVersionManager.Validate(this, output);
		}
	}
}
