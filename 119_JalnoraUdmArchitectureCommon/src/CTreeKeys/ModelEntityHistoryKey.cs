/*
 * Identifies one history entry for an entity within a model, made of a model key, an entity key
 * and an integer entry id. The ModelId, EntityTypeId and EntityId shortcuts can also be written,
 * and each write goes into the nested key object rather than into this key. Equality, hashing and
 * ordering use all three parts, ordering by model, then entity, then entry id.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Keys
{
    [Serializable]
    public class ModelEntityHistoryKey
    {
        public static readonly ModelEntityHistoryKey Empty = new ModelEntityHistoryKey();
       
        public string KB { get { return this.UdmModelKey.KB; } }
        /// <summary>
        /// The setters write through to nested keys that may be shared: after new
        /// ModelEntityHistoryKey(k), setting ModelId on the copy also changes k.ModelId, and
        /// setting any of them on Empty changes the one shared Empty instance.
        /// </summary>
        public int ModelId { get { return this.UdmModelKey.Id; } set { this.UdmModelKey.Id = value; } }
        /// <summary>
        /// EntityTypeId writes into the EntityTypeKey inside UdmEntityKey, which UdmEntityKey's own
        /// copy constructor also shares, so other entity keys built from it see the change too.
        /// </summary>
        public int EntityTypeId { get { return this.UdmEntityKey.TypeKey.Id; } set { this.UdmEntityKey.TypeKey.Id = value; } }
        public int EntityId { get { return this.UdmEntityKey.Id; } set { this.UdmEntityKey.Id = value; } }
                
        protected UdmModelKey m_UdmModelKey = new UdmModelKey();
        protected UdmEntityKey m_UdmEntityKey = new UdmEntityKey();
        protected int m_HistoryEntryId;
                
        public ModelEntityHistoryKey() { }
        
        public ModelEntityHistoryKey(UdmModelKey udmModel, UdmEntityKey udmEntity, int historyEntryId)
        {
            m_UdmModelKey = udmModel;
            m_UdmEntityKey = udmEntity;
            m_HistoryEntryId = historyEntryId;
        }
                            
        public ModelEntityHistoryKey(ModelEntityHistoryKey key) : 
                this(key.UdmModelKey, key.UdmEntityKey, key.HistoryEntryId) 
        { 
        }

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

        public int HistoryEntryId
        {
            get { return m_HistoryEntryId; }
            set { m_HistoryEntryId = value; }
        }
                                 
        #region Overrides and operators
                                   
        public override int GetHashCode()
        {
            // Entry ids go in directly by XOR, so for one entity in one model entry n hashes to n
            // XORed with a fixed value from the model and entity keys.
            return m_HistoryEntryId.GetHashCode() ^
                   m_UdmModelKey.GetHashCode() ^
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
            
            ModelEntityHistoryKey target = (ModelEntityHistoryKey)obj;
            
            return m_HistoryEntryId.Equals(target.HistoryEntryId) &&
                   m_UdmModelKey.Equals(target.UdmModelKey) &&
                   m_UdmEntityKey.Equals(target.UdmEntityKey);
        }
        
        public static bool operator ==(ModelEntityHistoryKey left, ModelEntityHistoryKey right)
        {
            if ((object)left == null && (object)right == null)
                return true;
            
            if ((object)left == null) 
                return false;
                
            return (left.Equals(right));
        }
        
        public static bool operator !=(ModelEntityHistoryKey left, ModelEntityHistoryKey right)
        {
            return !(left == right);
        }

        #endregion
        
        public int CompareTo(ModelEntityHistoryKey key)
        {
            if (key == null) throw new ArgumentNullException("key");
            int retVal = 0;
                        
            // Sorting a set of these groups entries by model and entity and lists each entity's
            // history in ascending entry id.
            retVal = this.UdmModelKey.CompareTo(key.UdmModelKey);
            if (retVal != 0)
                return retVal;
                        
            retVal = this.UdmEntityKey.CompareTo(key.UdmEntityKey);
            if (retVal != 0)
                return retVal;
                        
            retVal = this.HistoryEntryId.CompareTo(key.HistoryEntryId);
            if (retVal != 0)
                return retVal;
                            
            return retVal;
        }
    }
}
