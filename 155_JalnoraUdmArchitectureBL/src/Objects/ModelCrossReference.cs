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
	/// The business layer's ModelCrossReference over its data object (ModelCrossReferenceData): the values are kept in the data
	/// object, a change to a saved one marks it modified, and Save writes it through the ModelCrossReference manager
	/// (inserted when new, updated when modified).
	/// </summary>
	public class ModelCrossReference : IModelCrossReference
	{
		ModelCrossReferenceData m_Data;
		IUdmModel m_UdmModel;
		IUdmEntity m_ToEntity;
		IUdmEntity m_FromEntity;

		internal ModelCrossReference(ModelCrossReferenceData data)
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

		public ModelCrossReferenceData GetModelCrossReferenceData()
		{
			return m_Data;
		}

		public ModelCrossReferenceKey Key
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

		public UdmEntityKey ToEntityKey
		{
			get { return m_Data.ToEntityKey; }
			set
			{
				if (!Equals(m_Data.ToEntityKey, value))
				{
					m_Data.ToEntityKey = value;
					Changed();
				}
			}
		}

		public UdmEntityKey FromEntityKey
		{
			get { return m_Data.FromEntityKey; }
			set
			{
				if (!Equals(m_Data.FromEntityKey, value))
				{
					m_Data.FromEntityKey = value;
					Changed();
				}
			}
		}

		public int LinkType
		{
			get { return m_Data.LinkType; }
			set
			{
				if (!Equals(m_Data.LinkType, value))
				{
					m_Data.LinkType = value;
					Changed();
				}
			}
		}

		public int LinkTypeDetailId
		{
			get { return m_Data.LinkTypeDetailId; }
			set
			{
				if (!Equals(m_Data.LinkTypeDetailId, value))
				{
					m_Data.LinkTypeDetailId = value;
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
		/// Loaded by ToEntityKey when first read (again when the key has changed since).
		/// </summary>
		public IUdmEntity ToEntity
		{
			get
			{
				if (ToEntityKey != null && (m_ToEntity == null || !Equals(m_ToEntity.Key, ToEntityKey)))
					m_ToEntity = BLLoaders.UdmEntityLoader.Get(ToEntityKey);
				return m_ToEntity;
			}
			set
			{
				m_ToEntity = value;
				ToEntityKey = value != null ? value.Key : null;
			}
		}

		/// <summary>
		/// Loaded by FromEntityKey when first read (again when the key has changed since).
		/// </summary>
		public IUdmEntity FromEntity
		{
			get
			{
				if (FromEntityKey != null && (m_FromEntity == null || !Equals(m_FromEntity.Key, FromEntityKey)))
					m_FromEntity = BLLoaders.UdmEntityLoader.Get(FromEntityKey);
				return m_FromEntity;
			}
			set
			{
				m_FromEntity = value;
				FromEntityKey = value != null ? value.Key : null;
			}
		}

		public string LinkTypeInfo
		{
			get { return m_Data.LinkTypeInfo; }
			set
			{
				if (!Equals(m_Data.LinkTypeInfo, value))
				{
					m_Data.LinkTypeInfo = value;
					Changed();
				}
			}
		}

		public int ReferenceType
		{
			get { return m_Data.ReferenceType; }
			set
			{
				if (!Equals(m_Data.ReferenceType, value))
				{
					m_Data.ReferenceType = value;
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
					BLManagers.ModelCrossReferenceManager.Insert(this);
					break;
				default:
					BLManagers.ModelCrossReferenceManager.Update(this);
					break;
			}
			SetModeUnchanged();
		}

		public void Delete()
		{
			BLManagers.ModelCrossReferenceManager.Delete(this);
		}

		public bool Validate()
		{
			return BLManagers.ModelCrossReferenceManager.Validate(this);
		}

		public bool Validate(OutputMessages output)
		{
			return BLManagers.ModelCrossReferenceManager.Validate(this, output);
		}
	}
}
