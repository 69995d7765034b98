/*
 * Two class-level attributes, each holding one ObjectBaseTypeValue that is set in the constructor
 * and read back through the read-only Value property. AllowMultiple lets one class carry several
 * of each.
 */
using System;

namespace CaldaTro.Common.Types
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
    public class ObjectBaseTypeAttribute : Attribute
    {
        private readonly ObjectBaseTypeValue m_Value;

        public ObjectBaseTypeAttribute(ObjectBaseTypeValue value)
        {
            m_Value = value;
        }

        public ObjectBaseTypeValue Value
        {
            get { return m_Value; }
        }
    }

    /// <summary>
    /// Holds the same kind of value as ObjectBaseTypeAttribute, but as a separate type, so a lookup
    /// for one attribute type never returns instances of the other.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ObjectTypeCategoryAttribute : Attribute
    {
        private readonly ObjectBaseTypeValue m_Value;

        public ObjectTypeCategoryAttribute(ObjectBaseTypeValue value)
        {
            m_Value = value;
        }

        public ObjectBaseTypeValue Value
        {
            get { return m_Value; }
        }
    }
}
