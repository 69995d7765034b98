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
	/// The business layer's ModelEntityHistory over its data object (ModelEntityHistoryData): the values are kept in the data
	/// object, a change to a saved one marks it modified, and Save writes it through the ModelEntityHistory manager
	/// (inserted when new, updated when modified).
	/// </summary>
	public class ModelEntityHistory : IModelEntityHistory
	{
		ModelEntityHistoryData m_Data;
		IUdmModel m_UdmModel;
		IUdmEntity m_UdmEntity;

		internal ModelEntityHistory(ModelEntityHistoryData data)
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

		public ModelEntityHistoryData GetModelEntityHistoryData()
		{
			return m_Data;
		}

		public ModelEntityHistoryKey Key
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

		public int HistoryEntryId
		{
			get { return m_Data.HistoryEntryId; }
			set
			{
				if (!Equals(m_Data.HistoryEntryId, value))
				{
					m_Data.HistoryEntryId = value;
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

		public HistoryOperation Operation
		{
			get { return m_Data.Operation; }
			set
			{
				if (!Equals(m_Data.Operation, value))
				{
					m_Data.Operation = value;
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

		public string HistoryOperationSource
		{
			get { return m_Data.HistoryOperationSource; }
			set
			{
				if (!Equals(m_Data.HistoryOperationSource, value))
				{
					m_Data.HistoryOperationSource = value;
					Changed();
				}
			}
		}

		public int HistoryUserId
		{
			get { return m_Data.HistoryUserId; }
			set
			{
				if (!Equals(m_Data.HistoryUserId, value))
				{
					m_Data.HistoryUserId = value;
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
					IModelEntityHistory saved = BLManagers.ModelEntityHistoryManager.Insert(this);
					HistoryEntryId = saved.HistoryEntryId;
					break;
				default:
					BLManagers.ModelEntityHistoryManager.Update(this);
					break;
			}
			SetModeUnchanged();
		}

		public void Delete()
		{
			BLManagers.ModelEntityHistoryManager.Delete(this);
		}

		public bool Validate()
		{
			return BLManagers.ModelEntityHistoryManager.Validate(this);
		}

		public bool Validate(OutputMessages output)
		{
			return BLManagers.ModelEntityHistoryManager.Validate(this, output);
		}
	}
}
