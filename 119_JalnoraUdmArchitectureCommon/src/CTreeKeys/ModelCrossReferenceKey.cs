/*
 * Describes a link between two entities inside one model: a model key, a to-entity key, a
 * from-entity key and two integer link codes. Only the model key supplies KB; the two entity keys
 * carry their own KBs, which nothing here requires to match it. Equality, hashing and ordering use
 * all five parts, with ordering going model, to-entity, from-entity, link type, then detail id.
 * Nested keys are kept by reference, so keys built from the same parts or through the copy
 * constructor share them.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Keys
{
    [Serializable]
    public class ModelCrossReferenceKey
    {
        public static readonly ModelCrossReferenceKey Empty = new ModelCrossReferenceKey();
        
        public string KB { get { return this.UdmModelKey.KB; } }
        public int ModelId { get { return this.UdmModelKey.Id; } }
        
        /// <summary>
        /// These shortcuts read through the nested keys and throw NullReferenceException if a null
        /// entity key was given to the constructor.
        /// </summary>
        public int ToEntityId { get { return ToEntityKey.Id; } }
        public int ToEntityTypeId { get { return ToEntityKey.TypeKey.Id; } }
        
        public int FromEntityId { get { return FromEntityKey.Id; } }
        public int FromEntityTypeId { get { return FromEntityKey.TypeKey.Id; } }

        protected UdmModelKey m_UdmModelKey = new UdmModelKey();
        protected UdmEntityKey m_ToEntityKey = new UdmEntityKey();
        protected UdmEntityKey m_FromEntityKey = new UdmEntityKey();
        /// <summary>
        /// Plain integers with no named values here; they take part in equality, hashing and
        /// ordering alongside the key parts.
        /// </summary>
        protected int m_LinkType;
        protected int m_LinkTypeDetailId;
                
        public ModelCrossReferenceKey() { }
        
        public ModelCrossReferenceKey(UdmModelKey udmModel, UdmEntityKey toEntity, UdmEntityKey fromEntity, int linkType, int linkTypeDetailId)
        {
            m_UdmModelKey = udmModel;
            m_ToEntityKey = toEntity;
            m_FromEntityKey = fromEntity;
            m_LinkType = linkType;
            m_LinkTypeDetailId = linkTypeDetailId;
        }
                            
        public ModelCrossReferenceKey(ModelCrossReferenceKey key) : 
                this(key.UdmModelKey, key.ToEntityKey, key.FromEntityKey, key.LinkType, key.LinkTypeDetailId) { }

        public UdmModelKey UdmModelKey
        {
            get { return m_UdmModelKey; }
            set { m_UdmModelKey = value; }
        }

        public UdmEntityKey ToEntityKey
        {
            get { return m_ToEntityKey; }
            set { m_ToEntityKey = value; }
        }

        public UdmEntityKey FromEntityKey
        {
            get { return m_FromEntityKey; }
            set { m_FromEntityKey = value; }
        }

        public int LinkType
        {
            get { return m_LinkType; }
            set { m_LinkType = value; }
        }

        public int LinkTypeDetailId
        {
            get { return m_LinkTypeDetailId; }
            set { m_LinkTypeDetailId = value; }
        }
                            
        #region Overrides and operators
                                   
        public override int GetHashCode()
        {
            // All five hashes are XORed, so a link and its reverse (To and From swapped) hash
            // alike while Equals keeps them apart; likewise LinkType 5 with detail 5 contributes 5
            // ^ 5 = 0, just as 0 with 0 does.
            return m_LinkType.GetHashCode() ^
                   m_LinkTypeDetailId.GetHashCode() ^
                   m_UdmModelKey.GetHashCode() ^
                   m_ToEntityKey.GetHashCode() ^
                   m_FromEntityKey.GetHashCode();
        }
        
         public override bool Equals(object obj)
        {
            // Reference identity is checked first, then exact runtime type, then the five parts; a
            // derived-class instance never equals this type.
            if (base.Equals(obj)) 
                return true;
            
            if (obj == null) 
                return false;
            
            if (GetType() != obj.GetType()) 
                return false;
            
            ModelCrossReferenceKey target = (ModelCrossReferenceKey)obj;
            
            return m_LinkType.Equals(target.LinkType) &&
                   m_LinkTypeDetailId.Equals(target.LinkTypeDetailId) &&
                   m_UdmModelKey.Equals(target.UdmModelKey) &&
                   m_ToEntityKey.Equals(target.ToEntityKey) &&
                   m_FromEntityKey.Equals(target.FromEntityKey);
        }
        
        public static bool operator ==(ModelCrossReferenceKey left, ModelCrossReferenceKey right)
        {
            if ((object)left == null && (object)right == null)
                return true;
            
            if ((object)left == null) 
                return false;
                
            return (left.Equals(right));
        }
        
        public static bool operator !=(ModelCrossReferenceKey left, ModelCrossReferenceKey right)
        {
            return !(left == right);
        }

        #endregion
                            
        public int CompareTo(ModelCrossReferenceKey key)
        {
            if (key == null) throw new ArgumentNullException("key");
            int retVal = 0;
                        
            // The model key compares KB with culture-sensitive string.CompareTo and throws if this
            // key's model KB is null, as it is on Empty.
            retVal = this.UdmModelKey.CompareTo(key.UdmModelKey);
            if (retVal != 0)
                return retVal;
                        
            // To-entity is compared before from-entity, so within one model all links pointing at
            // the same entity sort next to each other.
            retVal = this.ToEntityKey.CompareTo(key.ToEntityKey);
            if (retVal != 0)
                return retVal;
                        
            retVal = this.FromEntityKey.CompareTo(key.FromEntityKey);
            if (retVal != 0)
                return retVal;

            retVal = this.LinkType.CompareTo(key.LinkType);
            if (retVal != 0)
                return retVal;
                        
            retVal = this.LinkTypeDetailId.CompareTo(key.LinkTypeDetailId);
            if (retVal != 0)
                return retVal;
                            
            return retVal;
        }
    }
}
