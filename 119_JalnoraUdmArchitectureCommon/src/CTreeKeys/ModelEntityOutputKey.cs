/*
 * Identifies an output of one entity version inside a model: a model key, an EntityVersionKey and
 * two integers for output type and its version. Writable shortcuts for model, entity and entity
 * type ids push their values into the nested keys, while the output version id can only be read.
 * Equality, hashing and ordering use all four parts, ordering by model, entity version, output
 * type id, then output type version.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Keys
{
    [Serializable]
    public class ModelEntityOutputKey
    {
        public static readonly ModelEntityOutputKey Empty = new ModelEntityOutputKey();
        
        public string KB { get { return this.UdmModelKey.KB; } }
        
        /// <summary>
        /// Writes land in EntityVersionKey.UdmEntityKey, which both constructors keep by reference,
        /// so a change here shows in every key holding the same nested objects.
        /// </summary>
        public int EntityId { get { return this.EntityVersionKey.UdmEntityKey.Id; } set { this.EntityVersionKey.UdmEntityKey.Id = value; } }
        public int ModelId { get { return this.UdmModelKey.Id; } set { this.UdmModelKey.Id = value; } }
        public int EntityTypeId { get { return this.EntityVersionKey.UdmEntityKey.TypeKey.Id; } set { this.EntityVersionKey.UdmEntityKey.TypeKey.Id = value; } }
        
        /// <summary>
        /// Read-only: the entity version changes only by replacing or editing EntityVersionKey.
        /// </summary>
        public int OutputEntityVersionId { get { return this.EntityVersionKey.Id; } }
                /// <summary>
                /// Unlike the ids above, the two output values live in this key's own fields and
                /// are not shared with copies.
                /// </summary>
                public int OutputTypeId { get { return m_OutputTypeId; } set { m_OutputTypeId = value; } }
        public int OutputTypeVersion { get { return m_OutputTypeVersion; } set { m_OutputTypeVersion = value; } }
        
        protected UdmModelKey m_UdmModelKey = new UdmModelKey();
        protected EntityVersionKey m_EntityVersionKey = new EntityVersionKey();
        protected int m_OutputTypeId;
        protected int m_OutputTypeVersion;
                
        public ModelEntityOutputKey() { }
        
        public ModelEntityOutputKey(UdmModelKey udmModel, EntityVersionKey entityVersion, int outputTypeId, int outputTypeVersion)
        {
            m_UdmModelKey = udmModel;
            m_EntityVersionKey = entityVersion;
            m_OutputTypeId = outputTypeId;
            m_OutputTypeVersion = outputTypeVersion;
        }
                        
        public ModelEntityOutputKey(ModelEntityOutputKey key) : 
                this(key.UdmModelKey, key.EntityVersionKey, key.OutputTypeId, key.OutputTypeVersion) { }
        
        public UdmModelKey UdmModelKey
        {
            get { return m_UdmModelKey; }
            set { m_UdmModelKey = value; }
        }
        
        public EntityVersionKey EntityVersionKey
        {
            get { return m_EntityVersionKey; }
            set { m_EntityVersionKey = value; }
        }
                                            
        #region Overrides and operators
                                   
        public override int GetHashCode()
        {
            // An equal output type id and output type version cancel out: 2 ^ 2 = 0, so (2, 2)
            // hashes like (0, 0) when the other parts match.
            return m_OutputTypeId.GetHashCode() ^
                   m_OutputTypeVersion.GetHashCode() ^
                   m_UdmModelKey.GetHashCode() ^
                   m_EntityVersionKey.GetHashCode();
        }
        
         public override bool Equals(object obj)
        {
            if (base.Equals(obj)) 
                return true;
            
            if (obj == null) 
                return false;
            
            if (GetType() != obj.GetType()) 
                return false;
            
            ModelEntityOutputKey target = (ModelEntityOutputKey)obj;
            
            // Compares all four parts; the nested Equals calls compare ids with int.Equals and KB
            // strings ordinally.
            return m_OutputTypeId.Equals(target.OutputTypeId) &&
                   m_OutputTypeVersion.Equals(target.OutputTypeVersion) &&
                   m_UdmModelKey.Equals(target.UdmModelKey) &&
                   m_EntityVersionKey.Equals(target.EntityVersionKey);
        }
        
        public static bool operator ==(ModelEntityOutputKey left, ModelEntityOutputKey right)
        {
            if ((object)left == null && (object)right == null)
                return true;
            
            if ((object)left == null) 
                return false;
                
            return (left.Equals(right));
        }
        
        public static bool operator !=(ModelEntityOutputKey left, ModelEntityOutputKey right)
        {
            return !(left == right);
        }

        #endregion
        
        public int CompareTo(ModelEntityOutputKey key)
        {
            if (key == null) throw new ArgumentNullException("key");
            int retVal = 0;
                        
            retVal = this.UdmModelKey.CompareTo(key.UdmModelKey);
            if (retVal != 0)
                return retVal;
                        
            // The nested version key compares KB, type id, entity id and version id in that order,
            // so outputs of one entity version sort together before output type is considered.
            retVal = this.EntityVersionKey.CompareTo(key.EntityVersionKey);
            if (retVal != 0)
                return retVal;

            retVal = this.OutputTypeId.CompareTo(key.OutputTypeId);
            if (retVal != 0)
                return retVal;
                        
            retVal = this.OutputTypeVersion.CompareTo(key.OutputTypeVersion);
            if (retVal != 0)
                return retVal;
                            
            return retVal;
        }                    
    }
}
