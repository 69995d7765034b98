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
	/// The business layer's ModelEntityOutput over its data object (ModelEntityOutputData): the values are kept in the data
	/// object, a change to a saved one marks it modified, and Save writes it through the ModelEntityOutput manager
	/// (inserted when new, updated when modified).
	/// </summary>
	public class ModelEntityOutput : IModelEntityOutput
	{
		ModelEntityOutputData m_Data;
		IUdmModel m_UdmModel;
		IEntityVersion m_EntityVersion;

		internal ModelEntityOutput(ModelEntityOutputData data)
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

		public ModelEntityOutputData GetModelEntityOutputData()
		{
			return m_Data;
		}

		public ModelEntityOutputKey Key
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

		public EntityVersionKey EntityVersionKey
		{
			get { return m_Data.EntityVersionKey; }
			set
			{
				if (!Equals(m_Data.EntityVersionKey, value))
				{
					m_Data.EntityVersionKey = value;
					Changed();
				}
			}
		}

		public int OutputTypeId
		{
			get { return m_Data.OutputTypeId; }
			set
			{
				if (!Equals(m_Data.OutputTypeId, value))
				{
					m_Data.OutputTypeId = value;
					Changed();
				}
			}
		}

		public int OutputTypeVersion
		{
			get { return m_Data.OutputTypeVersion; }
			set
			{
				if (!Equals(m_Data.OutputTypeVersion, value))
				{
					m_Data.OutputTypeVersion = value;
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
		/// Loaded by EntityVersionKey when first read (again when the key has changed since).
		/// </summary>
		public IEntityVersion EntityVersion
		{
			get
			{
				if (EntityVersionKey != null && (m_EntityVersion == null || !Equals(m_EntityVersion.Key, EntityVersionKey)))
					m_EntityVersion = BLLoaders.EntityVersionLoader.Get(EntityVersionKey);
				return m_EntityVersion;
			}
			set
			{
				m_EntityVersion = value;
				EntityVersionKey = value != null ? value.Key : null;
			}
		}

		public DateTime OutputTimestamp
		{
			get { return m_Data.OutputTimestamp; }
			set
			{
				if (!Equals(m_Data.OutputTimestamp, value))
				{
					m_Data.OutputTimestamp = value;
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
					BLManagers.ModelEntityOutputManager.Insert(this);
					break;
				default:
					BLManagers.ModelEntityOutputManager.Update(this);
					break;
			}
			SetModeUnchanged();
		}

		public void Delete()
		{
			BLManagers.ModelEntityOutputManager.Delete(this);
		}

		public bool Validate()
		{
			return BLManagers.ModelEntityOutputManager.Validate(this);
		}

		public bool Validate(OutputMessages output)
		{
			return BLManagers.ModelEntityOutputManager.Validate(this, output);
		}
	}
}
