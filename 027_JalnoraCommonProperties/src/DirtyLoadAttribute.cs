/*
 * Property-level attribute that carries one boolean, read back through IsAttribute; the static Yes
 * and No instances hold true and false.
 */
using System;

namespace Jalnora.Common.Properties
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DirtyLoadAttribute : Attribute
    {
        public static readonly DirtyLoadAttribute Yes;
        public static readonly DirtyLoadAttribute No;

        private readonly bool m_isDirty;

        static DirtyLoadAttribute ()
        {
            Yes = new DirtyLoadAttribute(true);
            No = new DirtyLoadAttribute(false);
        }

        public DirtyLoadAttribute(bool isDirty)
        {
            m_isDirty = isDirty;
        }

        /// <summary>
        /// Returns the constructor's isDirty flag: true for Yes, false for No.
        /// </summary>
        public bool IsAttribute
        {
            get { return m_isDirty; }
        }
    }
}
