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
	/// The business layer's EntityType over its data object (EntityTypeData): the values are kept in the data
	/// object, a change to a saved one marks it modified, and Save writes it through the EntityType manager
	/// (inserted when new, updated when modified).
	/// </summary>
	public class EntityType : IEntityType
	{
		EntityTypeData m_Data;

		internal EntityType(EntityTypeData data)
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

		public EntityTypeData GetEntityTypeData()
		{
			return m_Data;
		}

		public EntityTypeKey Key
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

		public int LastObjectId
		{
			get { return m_Data.LastObjectId; }
			set
			{
				if (!Equals(m_Data.LastObjectId, value))
				{
					m_Data.LastObjectId = value;
					Changed();
				}
			}
		}

		public string Namespace
		{
			get { return m_Data.Namespace; }
			set
			{
				if (!Equals(m_Data.Namespace, value))
				{
					m_Data.Namespace = value;
					Changed();
				}
			}
		}

		public int IsModelable
		{
			get { return m_Data.IsModelable; }
			set
			{
				if (!Equals(m_Data.IsModelable, value))
				{
					m_Data.IsModelable = value;
					Changed();
				}
			}
		}

		public int IsInternalNode
		{
			get { return m_Data.IsInternalNode; }
			set
			{
				if (!Equals(m_Data.IsInternalNode, value))
				{
					m_Data.IsInternalNode = value;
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
					IEntityType saved = BLManagers.EntityTypeManager.Insert(this);
					Id = saved.Id;
					break;
				default:
					BLManagers.EntityTypeManager.Update(this);
					break;
			}
			SetModeUnchanged();
		}

		public void Delete()
		{
			BLManagers.EntityTypeManager.Delete(this);
		}

		public bool Validate()
		{
			return BLManagers.EntityTypeManager.Validate(this);
		}

		public bool Validate(OutputMessages output)
		{
			return BLManagers.EntityTypeManager.Validate(this, output);
		}
	}
}
