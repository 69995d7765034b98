using System;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.DataObjects
{
	/// <summary>
	/// This class represents Udm Model Data.
	/// </summary>
	[Serializable]
	public class UdmModelData
	{
		#region Private Members
		protected Mode m_Mode;

		protected UdmModelKey m_Key;
		protected String m_Name;
		protected Int32 m_Type;
		protected UdmModelKey m_ParentIdKey;
		#endregion
		#region Private Static Methods

		public static UdmModelKey CreateKey(String kb, Int32 id)
		{
			return new UdmModelKey(kb, id);
		}
		#endregion
		
		#region Data Members information
		public Int32 ModelId
		{
			get { return Key.Id; }
		}
		public Int32 ParentId
		{
			// Returns 0 when there is no parent key, so 0 means no parent to anyone reading it.
			get { return ParentIdKey != null ? ParentIdKey.Id : 0; }
			// The setter does not create a key, so setting ParentId while ParentIdKey is null
			// throws NullReferenceException; assign ParentIdKey first.
			set { ParentIdKey.Id = value; }
		}
		#endregion
		
		#region Constructors
		protected UdmModelData()
		{
			m_Key = new UdmModelKey();
			m_Mode = Mode.New;
		}

		protected UdmModelData(UdmModelData udmModel)
		{
			m_Key = new UdmModelKey(udmModel.Key);
			m_Name = udmModel.Name;
			m_Type = udmModel.Type;
			// A null parent stays null in the copy; any other parent key is rebuilt rather than
			// shared.
			if (udmModel.ParentIdKey != null)
			{
				m_ParentIdKey = new UdmModelKey(udmModel.ParentIdKey);
			}
			m_Mode = udmModel.Mode;
		}

		/// <summary>
		/// Chains to this() so the key exists before KB is written into it.
		/// </summary>
		protected UdmModelData(String kB) : this()
		{
			KB = kB;
		}
		#endregion

		#region Public Static Methods
		/// <summary>
		/// Creates a UdmModelData instance.
		/// </summary>
		/// <returns>Returns a UdmModelData instance.</returns>
		public static UdmModelData CreateUdmModelData()
		{
			return new UdmModelData();
		}
		/// <summary>
		/// Creates a UdmModelData instance taking from an other.
		/// </summary>
		/// <param name="udmModel">A UdmModelData instance.</param>
		/// <returns>Returns a new UdmModelData instance.</returns>
		public static UdmModelData CreateUdmModelData(UdmModelData udmModel)
		{
			return new UdmModelData(udmModel);
		}
		/// <summary>
		/// Creates a UdmModelData instance taking the specified key.
		/// </summary>
		/// <param name="kB">A String instance</param>
		/// <returns>Returns a new UdmModelData instance.</returns>
		public static UdmModelData CreateUdmModelData(String kB)
		{
			return new UdmModelData(kB);
		}
		#endregion

		#region Public Properties

		#region Data Members

		/// <summary>
		/// Gets or sets the Key Member.
		/// </summary>
		public UdmModelKey Key
		{
			get { return m_Key; }
			set { m_Key = value; }
		}
		
		/// <summary>
		/// Gets the KB member from Key member.
		/// </summary>
		public String KB
		{
			get { return Key.KB; }
			set { Key.KB = value; }
		}

		
		/// <summary>
		/// Gets the Id member from Key member.
		/// </summary>
		public Int32 Id
		{
			get { return Key.Id; }
			set { Key.Id = value; }
		}

		
		/// <summary>
		/// Gets or sets the Mode member.
		/// </summary>
		public Mode Mode
		{
			get { return m_Mode; }
			set { m_Mode = value; }
		}

		/// <summary>
		/// Gets or sets the Name member.
		/// </summary>
		public String Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		/// <summary>
		/// Gets or sets the Type member.
		/// </summary>
		public Int32 Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		/// <summary>
		/// Gets or sets the ParentIdKey member.
		/// </summary>
		public UdmModelKey ParentIdKey
		{
			get { return m_ParentIdKey; }
			set { m_ParentIdKey = value; }
		}

		#endregion        
		#endregion
		
	}
}
