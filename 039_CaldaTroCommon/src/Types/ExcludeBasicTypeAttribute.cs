using System;

namespace CaldaTro.Common.Types
{
    /// <summary>
    /// Tags an object class with a basic type its items may not take; a class may carry several.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ExcludeBasicTypeAttribute : Attribute
    {
        private readonly eDBType m_Value;

        public ExcludeBasicTypeAttribute(eDBType value)
        {
            m_Value = value;
        }

        public eDBType Value
        {
            get { return m_Value; }
        }
    }
}
