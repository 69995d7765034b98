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
	/// The business layer's UdmModel over its data object (UdmModelData): the values are kept in the data
	/// object, a change to a saved one marks it modified, and Save writes it through the UdmModel manager
	/// (inserted when new, updated when modified).
	/// </summary>
	public class UdmModel : IUdmModel
	{
		UdmModelData m_Data;
		IUdmModel m_ParentId;

		internal UdmModel(UdmModelData data)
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

		public UdmModelData GetUdmModelData()
		{
			return m_Data;
		}

		public UdmModelKey Key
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

		public string KB
		{
			get { return m_Data.KB; }
			set
			{
				if (!Equals(m_Data.KB, value))
				{
					m_Data.KB = value;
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

		public int Type
		{
			get { return m_Data.Type; }
			set
			{
				if (!Equals(m_Data.Type, value))
				{
					m_Data.Type = value;
					Changed();
				}
			}
		}

		/// <summary>
		/// Loaded by ParentIdKey when first read (again when the key has changed since).
		/// </summary>
		public IUdmModel ParentId
		{
			get
			{
				if (ParentIdKey != null && (m_ParentId == null || !Equals(m_ParentId.Key, ParentIdKey)))
					m_ParentId = BLLoaders.UdmModelLoader.Get(ParentIdKey);
				return m_ParentId;
			}
			set
			{
				m_ParentId = value;
				ParentIdKey = value != null ? value.Key : null;
			}
		}

		public bool IsParentIdLoaded
		{
			get { return m_ParentId != null; }
		}

		public UdmModelKey ParentIdKey
		{
			get { return m_Data.ParentIdKey; }
			set
			{
				if (!Equals(m_Data.ParentIdKey, value))
				{
					m_Data.ParentIdKey = value;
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
					BLManagers.UdmModelManager.Insert(this);
					break;
				default:
					BLManagers.UdmModelManager.Update(this);
					break;
			}
			SetModeUnchanged();
		}

		public void Delete()
		{
			BLManagers.UdmModelManager.Delete(this);
		}

		public bool Validate()
		{
			return BLManagers.UdmModelManager.Validate(this);
		}

		public bool Validate(OutputMessages output)
		{
			return BLManagers.UdmModelManager.Validate(this, output);
		}
	}
}
