/*
 * Pairs two EntityVersionKey values, a component and a compound, into one key, and exposes the KB
 * and the ids of both sides by walking down through their nested entity and type keys. Equality,
 * hashing and ordering all delegate to the two nested version keys, which in turn delegate to
 * UdmEntityKey and EntityTypeKey. The nested keys are held by reference, so the copy constructor
 * and the value constructor share them with whoever passed them in.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Keys
{
    [Serializable]
    public class EntityVersionCompositionKey
    {
        public static readonly EntityVersionCompositionKey Empty = new EntityVersionCompositionKey();
        
        /// <summary>
        /// Only the component side supplies KB; the compound side's KB is never read here and may
        /// differ.
        /// </summary>
        public string KB { get { return ComponentEntityVersionKey.UdmEntityKey.TypeKey.KB; } }
        
        public int ComponentEntityId { get { return ComponentEntityVersionKey.UdmEntityKey.Id; } }
        public int ComponentEntityTypeId { get { return ComponentEntityVersionKey.UdmEntityKey.TypeKey.Id; } }
        public int ComponentEntityVersionId { get { return ComponentEntityVersionKey.Id; } }
        
        public int CompoundEntityId { get { return CompoundEntityVersionKey.UdmEntityKey.Id; } }
        public int CompoundEntityTypeId { get { return CompoundEntityVersionKey.UdmEntityKey.TypeKey.Id; } }
        public int CompoundEntityVersionId { get { return CompoundEntityVersionKey.Id; } }

        /// <summary>
        /// Default-constructed keys get fresh nested keys with a null KB, so the id shortcuts above
        /// return 0 instead of throwing; passing null to the two-argument constructor instead makes
        /// those shortcuts and GetHashCode throw NullReferenceException.
        /// </summary>
        protected EntityVersionKey m_ComponentEntityVersionKey = new EntityVersionKey();
        protected EntityVersionKey m_CompoundEntityVersionKey = new EntityVersionKey();
                
        public EntityVersionCompositionKey() { }
        
        public EntityVersionCompositionKey(EntityVersionKey componentEntityVersion, EntityVersionKey compoundEntityVersion)
        {
            m_ComponentEntityVersionKey = componentEntityVersion;
            m_CompoundEntityVersionKey = compoundEntityVersion;
        }
                            
        public EntityVersionCompositionKey(EntityVersionCompositionKey key) : this(key.ComponentEntityVersionKey, key.CompoundEntityVersionKey) { }

        public EntityVersionKey ComponentEntityVersionKey
        {
            get { return m_ComponentEntityVersionKey; }
            set { m_ComponentEntityVersionKey = value; }
        }

        public EntityVersionKey CompoundEntityVersionKey
        {
            get { return m_CompoundEntityVersionKey; }
            set { m_CompoundEntityVersionKey = value; }
        }
                                 
        #region Overrides and operators
                                   
        public override int GetHashCode()
        {
            // XOR is symmetric, so swapping component and compound yields the same hash although
            // Equals tells the two apart; if both sides hold equal keys with hash h, the result is
            // h ^ h = 0.
            return m_CompoundEntityVersionKey.GetHashCode() ^
                   m_ComponentEntityVersionKey.GetHashCode();
        }
        
         public override bool Equals(object obj)
        {
            if (base.Equals(obj)) 
                return true;
            
            if (obj == null) 
                return false;
            
            if (GetType() != obj.GetType()) 
                return false;
            
            EntityVersionCompositionKey target = (EntityVersionCompositionKey)obj;
            
            return m_CompoundEntityVersionKey.Equals(target.CompoundEntityVersionKey) &&
                   m_ComponentEntityVersionKey.Equals(target.ComponentEntityVersionKey);
        }
        
        public static bool operator ==(EntityVersionCompositionKey left, EntityVersionCompositionKey right)
        {
            if ((object)left == null && (object)right == null)
                return true;
            
            if ((object)left == null) 
                return false;
                
            return (left.Equals(right));
        }
        
        public static bool operator !=(EntityVersionCompositionKey left, EntityVersionCompositionKey right)
        {
            return !(left == right);
        }

        #endregion
        
        public int CompareTo(EntityVersionCompositionKey key)
        {
            if (key == null) throw new ArgumentNullException("key");
            int retVal = 0;
            
            // Ordering takes the component side first and the compound side second, each compared
            // as KB, type id, entity id, then version id, even though Equals checks the compound
            // side first; the outcome does not depend on that order.
            retVal = this.ComponentEntityVersionKey.CompareTo(key.ComponentEntityVersionKey);
            if (retVal != 0)
                return retVal;
                        
            retVal = this.CompoundEntityVersionKey.CompareTo(key.CompoundEntityVersionKey);
            if (retVal != 0)
                return retVal;
                            
            return retVal;
        }
    }
}
