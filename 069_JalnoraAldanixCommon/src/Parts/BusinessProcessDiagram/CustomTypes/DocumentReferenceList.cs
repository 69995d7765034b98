/*
 * Keeps an ordered list of document references behind IList, where Add, Insert and the copying
 * constructor skip items already present. Whether two items count as the same is decided by the
 * reference type's Equals. GetReferences gathers the entity references of all items in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Helpers;
using System.ComponentModel;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Collections.GeneXus;
using Jalnora.Aldanix.Common.Serializers;
using System.Xml.Serialization;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    [Serializable]
    [Jalnora.Common.Properties.CustomPropertyFeel(Suggest=false)]
    public class DocumentReferenceList<TDocRef> : IList<TDocRef>, IHasEntityReferences where TDocRef : DocumentReference
    {
        /// <summary>
        /// Readonly, so the backing list is never replaced; Clear empties it in place.
        /// </summary>
        private readonly List<TDocRef> m_Data;
        public DocumentReferenceList()
        {
            this.m_Data = new List<TDocRef>();
        }

        public DocumentReferenceList(IEnumerable<TDocRef> collection)
            : this()
        {
            // Goes through Add, so duplicates in the source are dropped: a source of a, b, a gives
            // a list of a, b.
            this.AddRange(collection);
        }

        public void AddRange(IEnumerable<TDocRef> collection)
        {
            foreach (TDocRef item in collection)
                this.Add(item);
        }

        #region IHasEntityReferences Members
        public IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
        {
            // Builds the whole result at once; references shared by several documents appear once
            // per document.
            List<EntityReferenceTo> references = new List<EntityReferenceTo>();

            foreach (TDocRef item in this)
                references.AddRange(item.GetReferences(context));

            return references;
        }
        #endregion

        #region IList<TDocRef> Members
        public int IndexOf(TDocRef item)
        {
            return m_Data.IndexOf(item);
        }

        public void Insert(int index, TDocRef item)
        {
            // An item already present is ignored, and the index is then not checked.
            if (!m_Data.Contains(item))
                m_Data.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_Data.RemoveAt(index);
        }

        public TDocRef this[int index]
        {
            get
            {
                return m_Data[index];
            }
            set
            {
                // Unlike Add and Insert, assignment does no duplicate check, so an item can end up
                // in the list twice.
                m_Data[index] = value;
            }
        }
        #endregion

        #region ICollection<TDocRef> Members
        public void Add(TDocRef item)
        {
            // Duplicates, as judged by Equals, are skipped silently rather than reported.
            if (!m_Data.Contains(item))
                m_Data.Add(item);
        }

        public void Clear()
        {
            m_Data.Clear();
        }

        public bool Contains(TDocRef item)
        {
            return m_Data.Contains(item);
        }

        public void CopyTo(TDocRef[] array, int arrayIndex)
        {
            m_Data.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_Data.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(TDocRef item)
        {
            // Removes only the first equal item and reports whether one was found.
            return this.m_Data.Remove(item);
        }
        #endregion

        #region IEnumerable<TDocRef> Members
        public IEnumerator<TDocRef> GetEnumerator()
        {
            return this.m_Data.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.m_Data.GetEnumerator();
        }

        /// <summary>
        /// The explicit generic implementation returns the same enumerator as the public
        /// GetEnumerator.
        /// </summary>
        IEnumerator<TDocRef> System.Collections.Generic.IEnumerable<TDocRef>.GetEnumerator()
        {
            return this.m_Data.GetEnumerator();
        }
        #endregion
    }
}
