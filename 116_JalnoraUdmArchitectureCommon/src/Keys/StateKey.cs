/*
 * Identifies a state row by two strings, KB and Name, with value equality, hashing and an ordering
 * over them. Equals, == and GetHashCode all use both fields, while CompareTo sorts by KB first and
 * Name second.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Keys
{
    /// <summary>
    /// Identifies a state row by knowledge base name and state name (the lock name).
    /// </summary>
    [Serializable]
    public class StateKey
    {
        public static readonly StateKey Empty = new StateKey();

        protected string m_KB;
        protected string m_Name;

        public StateKey() { }

        public StateKey(string kB, string name)
        {
            m_KB = kB;
            m_Name = name;
        }

        public StateKey(StateKey key) : this(key.KB, key.Name) { }

        public string KB
        {
            get { return m_KB; }
            set { m_KB = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        #region Overrides and operators

        public override int GetHashCode()
        {
            // Combines the two hashes with XOR, counting null as 0, so KB "a", Name "b" hashes the
            // same as KB "b", Name "a". Both fields are settable, so a key must not change while
            // it sits in a hashed collection.
            return (m_Name == null ? 0 : m_Name.GetHashCode()) ^
                   (m_KB == null ? 0 : m_KB.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
                return true;

            if (obj == null)
                return false;

            // Requires the exact runtime type, so a derived-class instance never equals a plain
            // StateKey with the same values.
            if (GetType() != obj.GetType())
                return false;

            StateKey target = (StateKey)obj;

            return string.Equals(m_Name, target.Name) &&
                   string.Equals(m_KB, target.KB);
        }

        public static bool operator ==(StateKey left, StateKey right)
        {
            // Casting to object avoids calling this operator recursively. A non-null left defers
            // to Equals, which returns false for a null right.
            if ((object)left == null && (object)right == null)
                return true;

            if ((object)left == null)
                return false;

            return (left.Equals(right));
        }

        public static bool operator !=(StateKey left, StateKey right)
        {
            return !(left == right);
        }

        #endregion

        public int CompareTo(StateKey key)
        {
            if (key == null) throw new ArgumentNullException("key");

            // Uses a culture-sensitive comparison. A null KB on this key throws
            // NullReferenceException, while a null KB on the other key makes this key sort after
            // it.
            int retVal = this.KB.CompareTo(key.KB);
            if (retVal != 0)
                return retVal;

            return this.Name.CompareTo(key.Name);
        }
    }
}
