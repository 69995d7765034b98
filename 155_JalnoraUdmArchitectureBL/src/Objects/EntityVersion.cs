/*
 * Wraps one EntityVersionData and reads and writes every value directly on it, so the object
 * returned by GetEntityVersionData always shows the latest sets. Each setter compares old and new
 * with Equals and calls Changed only on a real difference. The related UdmEntity and compound
 * EntityVersion are cached in fields and fetched through BLLoaders by their keys. Save picks
 * insert or update from Mode, then sets Mode back to Unchanged.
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
	/// The business layer's EntityVersion over its data object (EntityVersionData): the values are kept in the data
	/// object, a change to a saved one marks it modified, and Save writes it through the EntityVersion manager
	/// (inserted when new, updated when modified).
	/// </summary>
	public class EntityVersion : IEntityVersion
	{
		/// <summary>
		/// The same instance the constructor received; it is shared, not copied, so whoever else
		/// holds it sees changes made through this object, and the other way round.
		/// </summary>
		EntityVersionData m_Data;
		IUdmEntity m_UdmEntity;
		IEntityVersion m_CompoundEntityVersion;

		/// <summary>
		/// Internal, so only code in this assembly can wrap a data object. data must not be null,
		/// since every member reads through it.
		/// </summary>
		internal EntityVersion(EntityVersionData data)
		{
			m_Data = data;
		}

		/// <summary>
		/// Only Unchanged moves to Modified. A New object stays New so that Save still inserts it,
		/// and a Modified one stays as it is. For example, setting Name on an object in mode
		/// Unchanged turns it Modified, while setting Name on a New object leaves it New.
		/// </summary>
		void Changed()
		{
			if (m_Data.Mode == Mode.Unchanged)
				m_Data.Mode = Mode.Modified;
		}

		public Mode Mode
		{
			get { return m_Data.Mode; }
			// Writes Mode with no checks, so a caller can force the next Save into an insert, an
			// update or nothing at all.
			set { m_Data.Mode = value; }
		}

		public void SetModeUnchanged()
		{
			m_Data.Mode = Mode.Unchanged;
		}

		public EntityVersionData GetEntityVersionData()
		{
			return m_Data;
		}

		public EntityVersionKey Key
		{
			get { return m_Data.Key; }
			set
			{
				// The static object.Equals accepts null on either side, so setting a null key over
				// a null key does not mark the object modified.
				if (!Equals(m_Data.Key, value))
				{
					m_Data.Key = value;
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

		public int Id
		{
			get { return m_Data.Id; }
			set
			{
				if (!Equals(m_Data.Id, value))
				{
					m_Data.Id = value;
					Changed();
				}
			}
		}

		/// <summary>
		/// Loaded by UdmEntityKey when first read (again when the key has changed since).
		/// </summary>
		public IUdmEntity UdmEntity
		{
			get
			{
				// An embedded UdmEntity in the data object is reused only when nothing is cached
				// yet and its key matches UdmEntityKey. The new wrapper is then set Unchanged.
				if (m_UdmEntity == null && m_Data.UdmEntity != null && Equals(m_Data.UdmEntity.Key, UdmEntityKey))
				{
					m_UdmEntity = new UdmEntity(m_Data.UdmEntity);
					m_UdmEntity.SetModeUnchanged();
				}
				// Falls back to the loader when the key is set and the cache is empty or holds a
				// different key. For example, with a cached entity keyed A, setting UdmEntityKey
				// to B makes the next read load B. With a null key no load happens and whatever is
				// cached is returned.
				if (UdmEntityKey != null && (m_UdmEntity == null || !Equals(m_UdmEntity.Key, UdmEntityKey)))
					m_UdmEntity = BLLoaders.UdmEntityLoader.Get(UdmEntityKey);
				return m_UdmEntity;
			}
			set
			{
				// The cache is filled before the key, so the next read finds matching keys and
				// does not reload. Passing null clears both.
				m_UdmEntity = value;
				UdmEntityKey = value != null ? value.Key : null;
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

		public int UserId
		{
			get { return m_Data.UserId; }
			set
			{
				if (!Equals(m_Data.UserId, value))
				{
					m_Data.UserId = value;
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

		public int ParentVersionId
		{
			get { return m_Data.ParentVersionId; }
			set
			{
				if (!Equals(m_Data.ParentVersionId, value))
				{
					m_Data.ParentVersionId = value;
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
		/// Loaded by CompoundEntityVersionKey when first read (again when the key has changed since).
		/// </summary>
		public IEntityVersion CompoundEntityVersion
		{
			get
			{
				// Same rule as UdmEntity, but there is no embedded copy in the data object. The
				// first read with a non-null key therefore goes to EntityVersionLoader unless the
				// setter has already filled the cache.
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

		public bool IsCompoundEntityVersionLoaded
		{
			// Reads the field, not the property, so checking it never triggers a load.
			get { return m_CompoundEntityVersion != null; }
		}

		public string Comment
		{
			get { return m_Data.Comment; }
			set
			{
				if (!Equals(m_Data.Comment, value))
				{
					m_Data.Comment = value;
					Changed();
				}
			}
		}

		public string Categories
		{
			get { return m_Data.Categories; }
			set
			{
				if (!Equals(m_Data.Categories, value))
				{
					m_Data.Categories = value;
					Changed();
				}
			}
		}

		public string Properties
		{
			get { return m_Data.Properties; }
			set
			{
				if (!Equals(m_Data.Properties, value))
				{
					m_Data.Properties = value;
					Changed();
				}
			}
		}

		public int TypeVersionId
		{
			get { return m_Data.TypeVersionId; }
			set
			{
				if (!Equals(m_Data.TypeVersionId, value))
				{
					m_Data.TypeVersionId = value;
					Changed();
				}
			}
		}

		public BinaryStream Data
		{
			get { return m_Data.Data; }
			set
			{
				if (!Equals(m_Data.Data, value))
				{
					m_Data.Data = value;
					Changed();
				}
			}
		}

		/// <summary>
		/// A new object is inserted (and takes the key the store gives it), a changed one updated; an unchanged
		/// one has nothing to write.
		/// </summary>
		public void Save()
		{
			switch (m_Data.Mode)
			{
				case Mode.Unchanged:
					return;
				case Mode.New:
					IEntityVersion saved = BLManagers.EntityVersionManager.Insert(this);
					// Only the Id is copied back from the returned object. The Id setter calls
					// Changed, but the mode is still New at that point so it stays New, and
					// SetModeUnchanged below then clears it. All other values keep what was set on
					// this object.
					Id = saved.Id;
					break;
				// Covers Modified and any other Mode value apart from Unchanged and New.
				default:
					BLManagers.EntityVersionManager.Update(this);
					break;
			}
			// Reached only after the insert or update returns. If the manager throws, the mode
			// stays New or Modified, so a later Save repeats the same write.
			SetModeUnchanged();
		}

		public void Delete()
		{
			// Leaves Mode as it was, so a Save after Delete acts on whatever mode the object had.
			BLManagers.EntityVersionManager.Delete(this);
		}

		public bool Validate()
		{
			return BLManagers.EntityVersionManager.Validate(this);
		}

		public bool Validate(OutputMessages output)
		{
			return BLManagers.EntityVersionManager.Validate(this, output);
		}
	}
}
