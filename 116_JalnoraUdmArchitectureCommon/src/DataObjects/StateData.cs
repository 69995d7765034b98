using System;
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.DataObjects
{
	/// <summary>
	/// This class represents State Data: a named lock of a knowledge base, with the user, machine
	/// and operation Guid that hold it.
	/// </summary>
	[Serializable]
	public class StateData
	{
		#region Private Members
		protected Mode m_Mode;

		protected StateKey m_Key;
		protected String m_UserName;
		protected Guid m_Guid;
		protected String m_OwnerMachineName;
		protected Boolean m_IsRootOperation;
		protected String m_AdditionalInfo;
		#endregion

		#region Constructors
		protected StateData()
		{
			m_Key = new StateKey();
			m_Mode = Mode.New;
		}

		protected StateData(string kb, string name) : this()
		{
			m_Key = new StateKey(kb, name);
		}
		#endregion

		#region Public Static Methods
		/// <summary>
		/// Creates an empty StateData instance.
		/// </summary>
		public static StateData CreateStateData()
		{
			return new StateData();
		}

		/// <summary>
		/// Creates a StateData instance for the given knowledge base and state name.
		/// </summary>
		public static StateData CreateStateData(string kb, string name)
		{
			return new StateData(kb, name);
		}
		#endregion

		#region Public Properties
		public StateKey Key
		{
			get { return m_Key; }
			set { m_Key = value; }
		}

		public String KB
		{
			get { return Key.KB; }
			set { Key.KB = value; }
		}

		public String Name
		{
			get { return Key.Name; }
			set { Key.Name = value; }
		}

		public Mode Mode
		{
			get { return m_Mode; }
			set { m_Mode = value; }
		}

		public String UserName
		{
			get { return m_UserName; }
			set { m_UserName = value; }
		}

		public Guid Guid
		{
			get { return m_Guid; }
			set { m_Guid = value; }
		}

		public String OwnerMachineName
		{
			get { return m_OwnerMachineName; }
			set { m_OwnerMachineName = value; }
		}

		public Boolean IsRootOperation
		{
			get { return m_IsRootOperation; }
			set { m_IsRootOperation = value; }
		}

		public String AdditionalInfo
		{
			get { return m_AdditionalInfo; }
			set { m_AdditionalInfo = value; }
		}
		#endregion
	
		/// <summary>
		/// The key of the state with the given name.
		/// </summary>
		public static StateKey CreateKey(string kb, string name)
		{
			return new StateKey(kb, name);
		}
	}
}
