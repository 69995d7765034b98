/*
 * Pairs a model key with an entity key to identify an entity within a model. CreateKey builds both
 * from one KB, and the writable id shortcuts push values into those nested keys. Equality and
 * hashing combine both parts, and ordering goes by model first, then entity.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Keys
{
    [Serializable]
    public class ModelEntityVersionKey
    {
        public static readonly ModelEntityVersionKey Empty = new ModelEntityVersionKey();
        
        public static ModelEntityVersionKey CreateKey(string kb, int modelid, int typeid, int entityid)
        {
            // The same kb goes into the model key and the entity's type key, so their KB hashes
            // cancel in GetHashCode: CreateKey(kb, m, t, e) hashes to m ^ t ^ e for any kb, e.g.
            // (kb, 1, 1, 1) gives 1.
            return new ModelEntityVersionKey(new UdmModelKey(kb, modelid), new UdmEntityKey(new EntityTypeKey(kb, typeid), entityid));  
        }
        
        public string KB { get { return this.UdmModelKey.KB; } }
        /// <summary>
        /// Writes go into the nested keys; CreateKey gives each key its own nested objects, but the
        /// copy constructor shares them, so setting EntityId on a copy also changes the source.
        /// </summary>
        public int ModelId { get { return this.UdmModelKey.Id; } set { this.UdmModelKey.Id = value; } }
        public int EntityTypeId { get { return this.UdmEntityKey.TypeKey.Id; } set { this.UdmEntityKey.TypeKey.Id = value; } }
        public int EntityId { get { return this.UdmEntityKey.Id; } set { this.UdmEntityKey.Id = value; } }
                    
        protected UdmModelKey m_UdmModelKey = new UdmModelKey();
        protected UdmEntityKey m_UdmEntityKey = new UdmEntityKey();
                
        public ModelEntityVersionKey() { }
        
        public ModelEntityVersionKey(UdmModelKey udmModel, UdmEntityKey udmEntity)
        {
            m_UdmModelKey = udmModel;
            m_UdmEntityKey = udmEntity;
        }
                            
        public ModelEntityVersionKey(ModelEntityVersionKey key) : 
                this(key.UdmModelKey, key.UdmEntityKey) { }

        public UdmModelKey UdmModelKey
        {
            get { return m_UdmModelKey; }
            set { m_UdmModelKey = value; }
        }
        
        public UdmEntityKey UdmEntityKey
        {
            get { return m_UdmEntityKey; }
            set { m_UdmEntityKey = value; }
        }

        #region Overrides and operators                                   
        public override int GetHashCode()
        {
            return m_UdmEntityKey.GetHashCode() ^
                   m_UdmModelKey.GetHashCode();
        }
        
         public override bool Equals(object obj)
        {
            if (base.Equals(obj)) 
                return true;
            
            if (obj == null) 
                return false;
            
            if (GetType() != obj.GetType()) 
                return false;
            
            ModelEntityVersionKey target = (ModelEntityVersionKey)obj;
            
            // Entity key is checked before model key; both compare ids with int.Equals and KB with
            // ordinal string.Equals.
            return m_UdmEntityKey.Equals(target.UdmEntityKey) &&
                   m_UdmModelKey.Equals(target.UdmModelKey);
        }
        
        public static bool operator ==(ModelEntityVersionKey left, ModelEntityVersionKey right)
        {
            if ((object)left == null && (object)right == null)
                return true;
            
            if ((object)left == null) 
                return false;
                
            return (left.Equals(right));
        }
        
        public static bool operator !=(ModelEntityVersionKey left, ModelEntityVersionKey right)
        {
            return !(left == right);
        }
        #endregion
                                        
        public int CompareTo(ModelEntityVersionKey key)
        {
            if (key == null) throw new ArgumentNullException("key");
            int retVal = 0;
                        
            // Both nested comparisons start with a culture-sensitive KB comparison and throw if
            // this key's KB is null, which is the case for Empty and default-constructed keys.
            retVal = this.UdmModelKey.CompareTo(key.UdmModelKey);
            if (retVal != 0)
                return retVal;
                        
            retVal = this.UdmEntityKey.CompareTo(key.UdmEntityKey);
            if (retVal != 0)
                return retVal;
                            
            return retVal;
        }
    }
}
