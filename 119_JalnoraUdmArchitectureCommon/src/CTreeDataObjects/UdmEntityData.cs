using System;
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.DataObjects
{
	/// <summary>
	/// This class represents Udm Entity Data.
	/// </summary>
	[Serializable]
	public class UdmEntityData
	{
		#region Private Members
		protected Mode m_Mode;

		protected UdmEntityKey m_Key;
		protected Int32 m_LastVersionId;
		protected String m_GUID;
		#endregion
		#region Private Static Methods

		public static UdmEntityKey CreateKey(String kb, Int32 typeId, Int32 entityId)
		{
			// The entity key is just its type key, which carries kb, plus the entity id.
			return new UdmEntityKey(new EntityTypeKey(kb, typeId), entityId);

		}
		#endregion
		
		#region Data Members information
		public String KB
		{
			// KB comes from the type key, so it throws when TypeKey is null.
			get { return TypeKey.KB; }
		}
		public Int32 TypeId
		{
			get { return TypeKey.Id; }
		}
		#endregion
		
		#region Constructors
		protected UdmEntityData()
		{
			m_Key = new UdmEntityKey();
			m_Mode = Mode.New;
		}

		protected UdmEntityData(UdmEntityData udmEntity)
		{
			// LastVersionId and GUID live outside the key, so equal keys can still hold different
			// values in these fields.
			m_Key = new UdmEntityKey(udmEntity.Key);
			m_LastVersionId = udmEntity.LastVersionId;
			m_GUID = udmEntity.GUID;
			m_Mode = udmEntity.Mode;
		}

		/// <summary>
		/// Only the type is set; Id keeps the default value of a new UdmEntityKey until it is
		/// assigned.
		/// </summary>
		protected UdmEntityData(EntityTypeKey type) : this()
		{
			TypeKey = type;
		}
		#endregion

		#region Public Static Methods
		/// <summary>
		/// Creates a UdmEntityData instance.
		/// </summary>
		/// <returns>Returns a UdmEntityData instance.</returns>
		public static UdmEntityData CreateUdmEntityData()
		{
			return new UdmEntityData();
		}
		/// <summary>
		/// Creates a UdmEntityData instance taking from an other.
		/// </summary>
		/// <param name="udmEntity">A UdmEntityData instance.</param>
		/// <returns>Returns a new UdmEntityData instance.</returns>
		public static UdmEntityData CreateUdmEntityData(UdmEntityData udmEntity)
		{
			return new UdmEntityData(udmEntity);
		}
		/// <summary>
		/// Creates a UdmEntityData instance taking the specified key.
		/// </summary>
		/// <param name="type">A EntityTypeKey instance</param>
		/// <returns>Returns a new UdmEntityData instance.</returns>
		public static UdmEntityData CreateUdmEntityData(EntityTypeKey type)
		{
			return new UdmEntityData(type);
		}
		#endregion

		#region Public Properties

		#region Data Members

		/// <summary>
		/// Gets or sets the Key Member.
		/// </summary>
		public UdmEntityKey Key
		{
			get { return m_Key; }
			set { m_Key = value; }
		}
		
		/// <summary>
		/// Gets the TypeKey member from Key member.
		/// </summary>
		public EntityTypeKey TypeKey
		{
			get { return Key.TypeKey; }
			set { Key.TypeKey = value; }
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
		/// Gets or sets the LastVersionId member.
		/// </summary>
		public Int32 LastVersionId
		{
			get { return m_LastVersionId; }
			set { m_LastVersionId = value; }
		}

		/// <summary>
		/// Gets or sets the GUID member.
		/// </summary>
		public String GUID
		{
			get { return m_GUID; }
			set { m_GUID = value; }
		}

		#endregion        
		#endregion
		
	}
}
