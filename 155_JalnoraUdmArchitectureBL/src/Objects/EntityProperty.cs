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
	/// The business layer's EntityProperty over its data object (EntityPropertyData): the values are kept in the data
	/// object, a change to a saved one marks it modified, and Save writes it through the EntityProperty manager
	/// (inserted when new, updated when modified).
	/// </summary>
	public class EntityProperty : IEntityProperty
	{
		EntityPropertyData m_Data;
		IUdmModel m_UdmModel;
		IUdmEntity m_UdmEntity;

		internal EntityProperty(EntityPropertyData data)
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

		public EntityPropertyData GetEntityPropertyData()
		{
			return m_Data;
		}

		public EntityPropertyKey Key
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

		public int PropertyId
		{
			get { return m_Data.PropertyId; }
			set
			{
				if (!Equals(m_Data.PropertyId, value))
				{
					m_Data.PropertyId = value;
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
				if (UdmModelKey != null && (m_UdmModel == null || !Equals(m_UdmModel.Key, UdmModelKey)))
					m_UdmModel = BLLoaders.UdmModelLoader.Get(UdmModelKey);
				return m_UdmModel;
			}
			set
			{
				m_UdmModel = value;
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
				if (UdmEntityKey != null && (m_UdmEntity == null || !Equals(m_UdmEntity.Key, UdmEntityKey)))
					m_UdmEntity = BLLoaders.UdmEntityLoader.Get(UdmEntityKey);
				return m_UdmEntity;
			}
			set
			{
				m_UdmEntity = value;
				UdmEntityKey = value != null ? value.Key : null;
			}
		}

		public string PropertyValueShort
		{
			get { return m_Data.PropertyValueShort; }
			set
			{
				if (!Equals(m_Data.PropertyValueShort, value))
				{
					m_Data.PropertyValueShort = value;
					Changed();
				}
			}
		}

		public string PropertyValue
		{
			get { return m_Data.PropertyValue; }
			set
			{
				if (!Equals(m_Data.PropertyValue, value))
				{
					m_Data.PropertyValue = value;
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
			switch (m_Data.Mode)
			{
				case Mode.Unchanged:
					return;
				case Mode.New:
					BLManagers.EntityPropertyManager.Insert(this);
					break;
				default:
					BLManagers.EntityPropertyManager.Update(this);
					break;
			}
			SetModeUnchanged();
		}

		public void Delete()
		{
			BLManagers.EntityPropertyManager.Delete(this);
		}

		public bool Validate()
		{
			return BLManagers.EntityPropertyManager.Validate(this);
		}

		public bool Validate(OutputMessages output)
		{
			return BLManagers.EntityPropertyManager.Validate(this, output);
		}
	}
}
