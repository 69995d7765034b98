using System;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Marks a collection property to be written in the export markup: under a root element
    /// (CollectionName, else the property name) unless UseRoot is false, with its items given by
    /// an enumerator and its members' properties chosen by a filter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class KmwCollectionAttribute : Attribute
    {
        private Type m_CustomEnumeratorType;
        private Type m_CustomPropertyFilterType;
        private KmwCollectionEnumerator m_Enumerator;
        private KmwPropertyFilter m_PropertyFilter;

        public KmwCollectionAttribute()
        {
            UseRoot = true;
        }

        public string Name { get; set; }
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

        public Type CustomPropertyFilterType
        {
            get { return m_CustomPropertyFilterType; }
            set
            {
                m_CustomPropertyFilterType = value;
                m_PropertyFilter = null;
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

        /// <summary>
        /// The CustomPropertyFilterType filter, else one that lets every property through.
        /// </summary>
        public KmwPropertyFilter PropertyFilter
        {
            get
            {
                if (m_PropertyFilter == null)
                    m_PropertyFilter = m_CustomPropertyFilterType != null
                        ? (KmwPropertyFilter)Activator.CreateInstance(m_CustomPropertyFilterType, true)
                        : KmwPropertyFilter.All;
                return m_PropertyFilter;
            }
        }
    }
}
