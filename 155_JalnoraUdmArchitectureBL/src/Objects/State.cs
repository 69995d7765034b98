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
	/// The business layer's State over its data object (StateData): the values are kept in the data
	/// object, a change to a saved one marks it modified, and Save writes it through the State manager
	/// (inserted when new, updated when modified).
	/// </summary>
	public class State : IState
	{
		StateData m_Data;

		internal State(StateData data)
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

		public StateData GetStateData()
		{
			return m_Data;
		}

		public StateKey Key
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

		public string UserName
		{
			get { return m_Data.UserName; }
			set
			{
				if (!Equals(m_Data.UserName, value))
				{
					m_Data.UserName = value;
					Changed();
				}
			}
		}

		public Guid Guid
		{
			get { return m_Data.Guid; }
			set
			{
				if (!Equals(m_Data.Guid, value))
				{
					m_Data.Guid = value;
					Changed();
				}
			}
		}

		public string OwnerMachineName
		{
			get { return m_Data.OwnerMachineName; }
			set
			{
				if (!Equals(m_Data.OwnerMachineName, value))
				{
					m_Data.OwnerMachineName = value;
					Changed();
				}
			}
		}

		public bool IsRootOperation
		{
			get { return m_Data.IsRootOperation; }
			set
			{
				if (!Equals(m_Data.IsRootOperation, value))
				{
					m_Data.IsRootOperation = value;
					Changed();
				}
			}
		}

		public string AdditionalInfo
		{
			get { return m_Data.AdditionalInfo; }
			set
			{
				if (!Equals(m_Data.AdditionalInfo, value))
				{
					m_Data.AdditionalInfo = value;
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
					BLManagers.StateManager.Insert(this);
					break;
				default:
					BLManagers.StateManager.Update(this);
					break;
			}
			SetModeUnchanged();
		}

		public void Delete()
		{
			BLManagers.StateManager.Delete(this);
		}

		public bool Validate()
		{
			return BLManagers.StateManager.Validate(this);
		}

		public bool Validate(OutputMessages output)
		{
			return BLManagers.StateManager.Validate(this, output);
		}
	}
}
