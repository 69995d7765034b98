/*
 * Identifies an entity type by a KB string plus an integer Id, and is the innermost part that
 * UdmEntityKey and the version keys nest. Equality and hashing use both fields and tolerate a null
 * KB, while CompareTo orders by KB and then Id. Both fields have public setters, so a key must not
 * change while it sits in a hashed collection, or its hash no longer matches the bucket it was
 * stored in.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Keys
{
    [Serializable]
    public class EntityTypeKey
    {
        /// <summary>
        /// Shared instance whose KB is null, so calling CompareTo on it
        /// throws NullReferenceException.
        /// </summary>
        public static readonly EntityTypeKey Empty = new EntityTypeKey();
                          
        protected int m_Id;
        protected string m_KB;
        
        public EntityTypeKey() { }
        
        public EntityTypeKey(string kB, int id)
        {
            m_Id = id;
            m_KB = kB;
        }
                            
        public EntityTypeKey(EntityTypeKey key) : this(key.KB, key.Id) { }

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public string KB
        {
            get { return m_KB; }
            set { m_KB = value; }
        }
                            
        #region Overrides and operators
                                   
        public override int GetHashCode()
        {
            // int.GetHashCode returns the value itself, so Id 7 with a null KB hashes to 7 ^ 0 =
            // 7.
            return m_Id.GetHashCode() ^
                   (m_KB == null ? 0 : m_KB.GetHashCode());
        }
        
         public override bool Equals(object obj)
        {
            // object.Equals here is reference identity, so a key always equals itself; the exact
            // GetType match below means a derived-class instance never equals a base one.
            if (base.Equals(obj)) 
                return true;
            
            if (obj == null) 
                return false;
            
            if (GetType() != obj.GetType()) 
                return false;
            
            EntityTypeKey target = (EntityTypeKey)obj;
            
            return m_Id.Equals(target.Id) &&
                   string.Equals(m_KB, target.KB);
        }
        
        public static bool operator ==(EntityTypeKey left, EntityTypeKey right)
        {
            if ((object)left == null && (object)right == null)
                return true;
            
            if ((object)left == null) 
                return false;
                
            return (left.Equals(right));
        }
        
        public static bool operator !=(EntityTypeKey left, EntityTypeKey right)
        {
            return !(left == right);
        }
                            
        #endregion
        public int CompareTo(EntityTypeKey key)
        {
            if (key == null) throw new ArgumentNullException("key");
            int retVal = 0;
                        
            // string.CompareTo is culture-sensitive whereas Equals compares KB ordinally; a null
            // KB on the other key sorts below any non-null KB here.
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
