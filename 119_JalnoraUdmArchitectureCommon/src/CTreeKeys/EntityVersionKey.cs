/*
 * Identifies one version of an entity as a UdmEntityKey plus an integer version Id. CreateKey
 * builds the whole chain from a KB, type id, entity id and version id, and the read-only shortcuts
 * reach back into that chain. Equality, hashing and ordering combine the version Id with the
 * nested entity key's own results.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Keys
{
    [Serializable]
    public class EntityVersionKey
    {
        public static readonly EntityVersionKey Empty = new EntityVersionKey();
        
        public static EntityVersionKey CreateKey(string kb, int typeid, int entityId, int versionid)
        {
            return new EntityVersionKey(new UdmEntityKey(new EntityTypeKey(kb, typeid), entityId), versionid);  
        }
        
        public string KB { get { return this.UdmEntityKey.TypeKey.KB; } }
        public int EntityTypeId { get { return this.UdmEntityKey.TypeKey.Id; } }
        public int EntityId { get { return this.UdmEntityKey.Id; } }

        protected int m_Id;
        /// <summary>
        /// Shared by reference: the copy constructor hands the same UdmEntityKey to the new key, so
        /// changing its Id through one key changes the other.
        /// </summary>
        protected UdmEntityKey m_UdmEntityKey = new UdmEntityKey();
                
        public EntityVersionKey() { }
        
        public EntityVersionKey(UdmEntityKey udmEntity, int id)
        {
            m_UdmEntityKey = udmEntity;
            m_Id = id;
        }
                            
        public EntityVersionKey(EntityVersionKey key) : this(key.UdmEntityKey, key.Id) { }

        public UdmEntityKey UdmEntityKey
        {
            get { return m_UdmEntityKey; }
            set { m_UdmEntityKey = value; }
        }

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
                                 
        #region Overrides and operators
                                   
        public override int GetHashCode()
        {
            // Hashes are XORed all the way down, so with a null KB, type id 1, entity id 2 and
            // version 3 the result is 3 ^ (2 ^ 1) = 0, the same as a default key.
            return m_Id.GetHashCode() ^
                   m_UdmEntityKey.GetHashCode();
        }
        
         public override bool Equals(object obj)
        {
            if (base.Equals(obj)) 
                return true;
            
            if (obj == null) 
                return false;
            
            if (GetType() != obj.GetType()) 
                return false;
            
            EntityVersionKey target = (EntityVersionKey)obj;
            
            return m_Id.Equals(target.Id) &&
                   m_UdmEntityKey.Equals(target.UdmEntityKey);
        }
        
        public static bool operator ==(EntityVersionKey left, EntityVersionKey right)
        {
            if ((object)left == null && (object)right == null)
                return true;
            
            if ((object)left == null) 
                return false;
                
            return (left.Equals(right));
        }
        
        public static bool operator !=(EntityVersionKey left, EntityVersionKey right)
        {
            return !(left == right);
        }

        #endregion
                    
        public int CompareTo(EntityVersionKey key)
        {
            if (key == null) throw new ArgumentNullException("key");
            int retVal = 0;

            // Keys of the same entity sort together and then by version: CreateKey("A", 1, 2, 3)
            // compares below CreateKey("A", 1, 2, 4) because only the last Id differs.
            retVal = this.UdmEntityKey.CompareTo(key.UdmEntityKey);
            if (retVal != 0)
                return retVal;
                        
            retVal = this.Id.CompareTo(key.Id);
            if (retVal != 0)
                return retVal;
                            
            return retVal;
        }
    }
}
