/*
 * Identifies a model by a KB string plus an integer Id, in the same shape as EntityTypeKey, and is
 * the model part of the model-scoped keys. Equality and hashing handle a null KB, and ordering
 * goes by KB and then Id.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Keys
{
    [Serializable]
    public class UdmModelKey
    {
        /// <summary>
        /// KB is null on this shared instance, so calling CompareTo on it throws.
        /// </summary>
        public static readonly UdmModelKey Empty = new UdmModelKey();
                  
        protected string m_KB;
        protected int m_Id;
        
        public UdmModelKey() { }
        
        public UdmModelKey(string kB, int id)
        {
            m_KB = kB;
            m_Id = id;
        }
                            
        public UdmModelKey(UdmModelKey key) : this(key.KB, key.Id) { }

        public string KB
        {
            get { return m_KB; }
            set { m_KB = value; }
        }

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
                            
        #region Overrides and operators
                                   
        public override int GetHashCode()
        {
            // A null KB hashes as 0, so model Id 3 with a null KB hashes to 3.
            return m_Id.GetHashCode() ^
                   (m_KB == null ? 0 : m_KB.GetHashCode());
        }
        
         public override bool Equals(object obj)
        {
            // Reference identity first, then exact runtime type, then Id and ordinal KB equality;
            // a derived-class instance never equals this type.
            if (base.Equals(obj)) 
                return true;
            
            if (obj == null) 
                return false;
            
            if (GetType() != obj.GetType()) 
                return false;
            
            UdmModelKey target = (UdmModelKey)obj;
            
            return m_Id.Equals(target.Id) &&
                   string.Equals(m_KB, target.KB);
        }
        
        public static bool operator ==(UdmModelKey left, UdmModelKey right)
        {
            // Only a null left operand needs a guard here; a null right operand reaches Equals,
            // which returns false.
            if ((object)left == null && (object)right == null)
                return true;
            
            if ((object)left == null) 
                return false;
                
            return (left.Equals(right));
        }
        
        public static bool operator !=(UdmModelKey left, UdmModelKey right)
        {
            return !(left == right);
        }

        #endregion
                            
        public int CompareTo(UdmModelKey key)
        {
            if (key == null) throw new ArgumentNullException("key");
            int retVal = 0;
                        
            // Culture-sensitive string.CompareTo orders KB; another key with a null KB sorts below
            // this one when this KB is set.
            retVal = this.KB.CompareTo(key.KB);
            if (retVal != 0)
                return retVal;
                        
            retVal = this.Id.CompareTo(key.Id);
            if (retVal != 0)
                return retVal;
                            
            return retVal;
        }
    }
}
