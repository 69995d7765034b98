using System;

namespace Jalnora.Common
{
    /// <summary>
    /// Gives an enumeration member the value it is stored as, which need not be its name or its
    /// number.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class EnumerationValueAttribute : Attribute
    {
        private readonly object m_Value;

        public EnumerationValueAttribute(string value)
        {
            m_Value = value;
        }

        public EnumerationValueAttribute(int value)
        {
            m_Value = value;
        }

        public object Value
        {
            get { return m_Value; }
        }
    }
}
