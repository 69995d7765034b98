/*
 * Identifies an entity by an EntityTypeKey plus an integer Id, and is the entity part nested in
 * the model and version keys. TypeId, EntityTypeId and KB all read through the type key, and the
 * first two return the same value. Equality, hashing and ordering combine the type key with Id,
 * ordering by KB, type id and then entity Id.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Keys
{
    [Serializable]
    public class UdmEntityKey
    {
        public int TypeId { get { return TypeKey.Id; } }
        public int EntityTypeId { get { return TypeKey.Id; } }
        public string KB { get { return TypeKey.KB; } }

        public static readonly UdmEntityKey Empty = new UdmEntityKey();

        /// <summary>
        /// Held by reference: both constructors keep the given EntityTypeKey, so keys built from
        /// one type key share it and see changes to its Id or KB.
        /// </summary>
        protected EntityTypeKey m_TypeKey = new EntityTypeKey();
        protected int m_Id;
                
        public UdmEntityKey() { }
        
        public UdmEntityKey(EntityTypeKey type, int id)
        {
            m_TypeKey = type;
            m_Id = id;
        }
                            
        public UdmEntityKey(UdmEntityKey key) : this(key.TypeKey, key.Id) { }

        public EntityTypeKey TypeKey
        {
            get { return m_TypeKey; }
            set { m_TypeKey = value; }
        }

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
                                 
        #region Overrides and operators
                                   
        public override int GetHashCode()
        {
            // Type id and entity id enter by XOR, so with a null KB type 4 and entity 4 hash to 4
            // ^ 4 = 0.
            return m_Id.GetHashCode() ^
                   m_TypeKey.GetHashCode();
        }
        
         public override bool Equals(object obj)
        {
            if (base.Equals(obj)) 
                return true;
            
            if (obj == null) 
                return false;
            
            if (GetType() != obj.GetType()) 
                return false;
            
            UdmEntityKey target = (UdmEntityKey)obj;
            
            return m_Id.Equals(target.Id) &&
                   m_TypeKey.Equals(target.TypeKey);
        }
        
        public static bool operator ==(UdmEntityKey left, UdmEntityKey right)
        {
            if ((object)left == null && (object)right == null)
                return true;
            
            if ((object)left == null) 
                return false;
                
            return (left.Equals(right));
        }
        
        public static bool operator !=(UdmEntityKey left, UdmEntityKey right)
        {
            return !(left == right);
        }

        #endregion
        
        public int CompareTo(UdmEntityKey key)
        {
            if (key == null) throw new ArgumentNullException("key");
            int retVal = 0;
                        
            // Comparing the type key first groups entities of one KB and type together before
            // entity Id decides.
            retVal = this.TypeKey.CompareTo(key.TypeKey);
            if (retVal != 0)
                return retVal;
                        
            retVal = this.Id.CompareTo(key.Id);
            if (retVal != 0)
                return retVal;
                            
            return retVal;
        }
                    
    }
}
