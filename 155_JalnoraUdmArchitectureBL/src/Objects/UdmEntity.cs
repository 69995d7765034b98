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
	/// The business layer's UdmEntity over its data object (UdmEntityData): the values are kept in the data
	/// object, a change to a saved one marks it modified, and Save writes it through the UdmEntity manager
	/// (inserted when new, updated when modified).
	/// </summary>
	public class UdmEntity : IUdmEntity
	{
		UdmEntityData m_Data;
		IEntityType m_Type;

		internal UdmEntity(UdmEntityData data)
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

		public UdmEntityData GetUdmEntityData()
		{
			return m_Data;
		}

		public UdmEntityKey Key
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

		public EntityTypeKey TypeKey
		{
			get { return m_Data.TypeKey; }
			set
			{
				if (!Equals(m_Data.TypeKey, value))
				{
					m_Data.TypeKey = value;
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
		/// Loaded by TypeKey when first read (again when the key has changed since).
		/// </summary>
		public IEntityType Type
		{
			get
			{
				if (TypeKey != null && (m_Type == null || !Equals(m_Type.Key, TypeKey)))
					m_Type = BLLoaders.EntityTypeLoader.Get(TypeKey);
				return m_Type;
			}
			set
			{
				m_Type = value;
				TypeKey = value != null ? value.Key : null;
			}
		}

		public int LastVersionId
		{
			get { return m_Data.LastVersionId; }
			set
			{
				if (!Equals(m_Data.LastVersionId, value))
				{
					m_Data.LastVersionId = value;
					Changed();
				}
			}
		}

		public string GUID
		{
			get { return m_Data.GUID; }
			set
			{
				if (!Equals(m_Data.GUID, value))
				{
					m_Data.GUID = value;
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
					IUdmEntity saved = BLManagers.UdmEntityManager.Insert(this);
					Id = saved.Id;
					break;
				default:
					BLManagers.UdmEntityManager.Update(this);
					break;
			}
			SetModeUnchanged();
		}

		public void Delete()
		{
			BLManagers.UdmEntityManager.Delete(this);
		}

		public bool Validate()
		{
			return BLManagers.UdmEntityManager.Validate(this);
		}

		public bool Validate(OutputMessages output)
		{
			return BLManagers.UdmEntityManager.Validate(this, output);
		}
	}
}
