using System;

namespace Jalnora.Udm.Architecture.Common.Keys
{
	/// <summary>
	/// This class represents the EntityProperty Key.
	/// </summary>
	[Serializable]	
	public class EntityPropertyKey
	{
		#region Private Members
		protected Int32 m_PropertyId;
		/// <summary>
		/// The sub-keys start out non-null so that GetHashCode, Equals and CompareTo can run on a
		/// default instance.
		/// </summary>
		protected UdmModelKey m_UdmModelKey = new UdmModelKey();
		protected UdmEntityKey m_UdmEntityKey = new UdmEntityKey();
		#endregion
		
		#region Public Static Fields
		/// <summary>
		/// A single instance shared by everyone; the setters can change it in place, which changes
		/// it for every user.
		/// </summary>
		public static readonly EntityPropertyKey Empty = new EntityPropertyKey();
		#endregion
		#region Constructors
		public EntityPropertyKey()
		{
		}

		public EntityPropertyKey(UdmModelKey udmModel, UdmEntityKey udmEntity, Int32 propertyId)
		{
			m_UdmModelKey = udmModel;
			m_UdmEntityKey = udmEntity;
			m_PropertyId = propertyId;
		}
		
		/// <summary>
		/// Copies the sub-key references, not the objects, so EntityId, ModelId and EntityTypeId
		/// set on the copy also change the source key.
		/// </summary>
		public EntityPropertyKey(EntityPropertyKey key) 
			: this(key.UdmModelKey, key.UdmEntityKey, key.PropertyId)
		{
		}
		#endregion
		
		#region Public Properties

		#region Keys

		/// <summary>
		/// Gets or sets the UdmModelKey member.
		/// </summary>
		public UdmModelKey UdmModelKey
		{
			get{ return m_UdmModelKey; }
			set{ m_UdmModelKey = value; }
		}
		/// <summary>
		/// Gets or sets the UdmEntityKey member.
		/// </summary>
		public UdmEntityKey UdmEntityKey
		{
			get{ return m_UdmEntityKey; }
			set{ m_UdmEntityKey = value; }
		}
		/// <summary>
		/// Gets or sets the PropertyId member.
		/// </summary>
		public Int32 PropertyId
		{
			get{ return m_PropertyId; }
			set{ m_PropertyId = value; }
		}

		#endregion
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns the hash code.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode()
		{
			// XOR hash; sub-keys whose hashes are equal cancel each other out. This only stays
			// valid if the sub-keys are not changed while the key is in a hashed collection.
			return m_PropertyId.GetHashCode() ^ m_UdmModelKey.GetHashCode() ^ m_UdmEntityKey.GetHashCode();
		}
		/// <summary>
		/// Determines whether two Object instances are equal. 
		/// </summary>
		/// <param name="obj">The Object to compare with the current Object.</param>
		/// <returns>A boolean indicating if the objects are equal.</returns>
		public override bool Equals(Object obj)
		{
			// object.Equals at base level means reference equality, so this only short-cuts the
			// case where both are the same instance.
			if(base.Equals(obj))
			{
				return true;
			}
			
			if(obj == null)
			{
				return false;
			}
			
			if(GetType() != obj.GetType())
			{
				return false;
			}
			
			EntityPropertyKey casted = (EntityPropertyKey)obj;
			return (
				m_PropertyId.Equals(casted.PropertyId) &&  
				m_UdmModelKey.Equals(casted.UdmModelKey) &&  
				m_UdmEntityKey.Equals(casted.UdmEntityKey) &&  

				true);
			}

		/// <summary>
		/// Determines whether two Object instances are equal.
		/// </summary>
		/// <param name="left">The Object to compare at left.</param>
		/// <param name="right">The Object to compare at right.</param>
		/// <returns>A boolean indicating if the objects are equal.</returns>
		public static bool operator == (EntityPropertyKey left, EntityPropertyKey right)
		{
			// Two nulls are equal and null differs from any instance; Object.Equals is used so
			// this operator does not call itself.
			if(Object.Equals(left, null) && Object.Equals(right, null))
			{
				return true;
			}
			
			if(Object.Equals(left, null))
			{
				return false;
			}
			return left.Equals(right);
		}
		/// <summary>
		/// Determines whether two Object instances are different.
		/// </summary>
		/// <param name="left">The Object to compare at left.</param>
		/// <param name="right">The Object to compare at right.</param>
		/// <returns>A boolean indicating if the objects are different.</returns>
		public static bool operator != (EntityPropertyKey left, EntityPropertyKey right)
		{
			return !(left == right);
		}

		/// <summary>
		/// Compare two EntityPropertyKey instances.
		/// </summary>
		/// <param name="key">The object to compare with.</param>
		/// <returns>An integer value indicating the comparison result.</returns>
		public int CompareTo(EntityPropertyKey key)
		{
			if(key == null)
			{
				throw new System.ArgumentNullException("key");    
			}

			int ret = 0;
			
			// Orders by model, then entity, then property id, which is the order of the fields in
			// the key.
			ret = this.UdmModelKey.CompareTo(key.UdmModelKey);
			if (ret != 0) { return ret; }

			ret = this.UdmEntityKey.CompareTo(key.UdmEntityKey);
			if (ret != 0) { return ret; }

			ret = this.PropertyId.CompareTo(key.PropertyId);
			if (ret != 0) { return ret; }

			return ret;
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// Gets the KB member from UdmModelKey member.
		/// </summary>
		public String KB
		{
			get{ return this.UdmModelKey.KB; }
		}

		/// <summary>
		/// Gets the EntityId member from UdmEntityKey member.
		/// </summary>
		public Int32 EntityId
		{
			get{ return this.UdmEntityKey.Id; }
			set{ this.UdmEntityKey.Id = value; }
		}
		
		/// <summary>
		/// Gets the ModelId member from UdmModelKey member.
		/// </summary>
		public Int32 ModelId
		{
			get{ return this.UdmModelKey.Id; }
			set{ this.UdmModelKey.Id = value; }
		}
		
		/// <summary>
		/// Gets the EntityTypeId member from UdmEntityKey member.
		/// </summary>
		public Int32 EntityTypeId
		{
			get{ return this.UdmEntityKey.TypeKey.Id; }
			set{ this.UdmEntityKey.TypeKey.Id = value; }
		}
		#endregion
		
	}

}
