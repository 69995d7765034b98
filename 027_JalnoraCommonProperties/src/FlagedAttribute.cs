/*
 * An attribute that carries one flag string, and several may sit on one target. Returning the
 * instance itself as TypeId keeps each one distinct in attribute collections keyed by TypeId.
 * Equals and GetHashCode compare the flag text, so two attributes with the same flag are equal.
 */
using System;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Marks a property with a named flag.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class FlagedAttribute : Attribute
    {
        private readonly string m_Flag;

        public FlagedAttribute(string flag)
        {
            m_Flag = flag;
        }

        public string Flag
        {
            get { return m_Flag; }
        }

        public override object TypeId
        {
            get { return this; }
        }

        public override bool Equals(object obj)
        {
            FlagedAttribute other = obj as FlagedAttribute;
            return other != null && other.m_Flag == m_Flag;
        }

        public override int GetHashCode()
        {
            return m_Flag == null ? 0 : m_Flag.GetHashCode();
        }
    }
}
