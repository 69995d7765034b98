using System;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Marks a collection property to be written in the export markup: under a root element
    /// (CollectionName, else the property name) unless UseRoot is false, with its items given by
    /// an enumerator and its members' properties chosen by the element options' filter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class KmwCollectionAttribute : KmwElementAttribute
    {
        private Type m_CustomEnumeratorType;
        private KmwCollectionEnumerator m_Enumerator;

        public KmwCollectionAttribute()
        {
            UseRoot = true;
        }

        public string CollectionName { get; set; }
        public bool UseRoot { get; set; }

        public Type CustomEnumeratorType
        {
            get { return m_CustomEnumeratorType; }
            set
            {
                m_CustomEnumeratorType = value;
                m_Enumerator = null;
            }
        }

        /// <summary>
        /// The CustomEnumeratorType enumerator, else one that gives the collection's own items.
        /// </summary>
        public KmwCollectionEnumerator Enumerator
        {
            get
            {
                if (m_Enumerator == null)
                    m_Enumerator = m_CustomEnumeratorType != null
                        ? (KmwCollectionEnumerator)Activator.CreateInstance(m_CustomEnumeratorType, true)
                        : KmwCollectionEnumerator.Default;
                return m_Enumerator;
            }
        }
    }
}
