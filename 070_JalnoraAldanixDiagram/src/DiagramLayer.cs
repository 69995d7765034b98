/*
 * Holds one layer's elements in an OrderedDictionary used as an ordered set: elements are the keys
 * and every value is null, so order is kept and duplicates collapse. Add and Remove keep each
 * element's Layer back-link current. When the layer has a document, they wrap each change in that
 * document's Adding/Added or Removing/Removed events and register or unregister the element there.
 * The document reference is not serialized, so after deserialization the layer relinks its
 * elements and the document restores Document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections.Specialized;

namespace Jalnora.Aldanix.Diagram
{
    /// <summary>
    /// Supporting class. Contains elements. 
    /// </summary>
    [Serializable]
    public sealed class DiagramLayer : IList<DiagramElement>, IDeserializationCallback
    {
        private int m_Id;
        [NonSerialized]
        private DiagramDocument m_Document;
        /// <summary>
        /// The keys are the elements and the values are unused nulls. Lookups hash the keys, so
        /// they depend on DiagramElement's equality.
        /// </summary>
        private readonly OrderedDictionary m_ElementList;

        public DiagramLayer(DiagramDocument document)
        {
            m_Document = document;
            m_ElementList = new OrderedDictionary();
        }

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public DiagramDocument Document
        {
            get { return m_Document; }
            internal set { m_Document = value; }
        }

        /// <summary>
        /// Binds this layer to the document, then registers every element it holds there.
        /// </summary>
        internal void RegisterInDocument(DiagramDocument document)
        {
            m_Document = document;
            foreach (DiagramElement element in this)
            {
                element.RegisterInDocument(document);
            }
        }

        internal void UnregisterFromDocument(DiagramDocument document)
        {
            m_Document = null;
            foreach (DiagramElement element in this)
                element.UnregisterFromDocument(document);
        }

        public void Add(DiagramElement element)
        {
            // Null, or an element already on this layer, is ignored.
            if (element == null || element.Layer == this)
                return;

            // An element may move between layers only within one document; a layer from another
            // document causes a throw. An element whose current layer has no document passes this
            // check.
            if (element.Layer != null && element.Layer.Document != null && element.Layer.Document != Document)
                throw new ArgumentException("Diagram element already belongs to a layer from a different diagram document.");

            // Takes the element off its old layer first, so that layer fires its own remove events
            // and unregisters the element.
            if (element.Layer != null && element.Layer != this)
                element.Layer.Remove(element);

            DiagramDocument document = Document;

            if (document != null)
                document.FireElementAdding(this, element);

            // Registration comes after the Adding event and before storing, so Added handlers find
            // the element in the document's indexes.
            if (Document != null)
                element.RegisterInDocument(Document);

            // Indexer assignment appends a new key, or leaves the key's position unchanged if it
            // is already present.
            m_ElementList[element] = null;
            element.Layer = this;

            if (document != null)
                document.FireElementAdded(this, element);
        }

        public bool Remove(DiagramElement element)
        {
            if (element == null)
                return false;
            DiagramDocument document = Document;
            if (document != null)
                document.FireElementRemoving(this, element);

            m_ElementList.Remove(element);
            bool removed = !m_ElementList.Contains(element);

            // The element is unregistered and detached only once it is absent from the list, and
            // then Removed fires.
            if (removed && document != null)
            {
                element.UnregisterFromDocument(Document);
                element.Layer = null;
                document.FireElementRemoved(this, element);
            }
            // Covers a layer with no document, where the block above did not clear Layer.
            if (removed && element.Layer == this)
                element.Layer = null;
            return removed;
        }

        public void Clear()
        {
            DiagramDocument document = Document;
            if (document != null)
            {
                // Every element is unregistered before being detached. A clear fires no Removing
                // or Removed events.
                foreach (DiagramElement item in this)
                {
                    item.UnregisterFromDocument(document);
                }
            }
            foreach (DiagramElement item in this)
                item.Layer = null;
            m_ElementList.Clear();
        }

        public bool Contains(DiagramElement item)
        {
            return m_ElementList.Contains(item);
        }

        public void CopyTo(DiagramElement[] array, int arrayIndex)
        {
            foreach (DiagramElement item in this)
            {
                array[arrayIndex++] = item;
            }
        }

        public int Count
        {
            get { return m_ElementList.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public IEnumerator<DiagramElement> GetEnumerator()
        {
            foreach (DiagramElement node in m_ElementList.Keys)
            {
                yield return node;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void OnDeserialization(object sender)
        {
            // Restores each element's Layer back-link once the list has been rebuilt.
            foreach (DiagramElement element in m_ElementList.Keys)
                element.Layer = this;
        }

        #region IList<DiagramElement> Members

        public int IndexOf(DiagramElement item)
        {
            // Copies the keys to an array and compares by reference, returning -1 when the item is
            // absent.
            DiagramElement[] keys = new DiagramElement[m_ElementList.Count];
            m_ElementList.Keys.CopyTo(keys, 0);
            for (int i = 0; i < m_ElementList.Count; i++)
            {
                DiagramElement element = keys[i];
                if (element == item)
                    return i;
            }
            return -1;
        }

        public void Insert(int index, DiagramElement item)
        {
            m_ElementList.Insert(index, item, null);
        }

        public void RemoveAt(int index)
        {
            m_ElementList.RemoveAt(index);
        }

        public DiagramElement this[int index]
        {
            get { return KeyAt(index); }
            set { m_ElementList[index] = value; }
        }

        private DiagramElement KeyAt(int index)
        {
            // Walks the keys until it reaches index, so the cost grows with the index. A negative
            // index or one past the end falls through to the exception.
            int i = 0;
            foreach (DiagramElement key in m_ElementList.Keys)
            {
                if (i++ == index)
                    return key;
            }
            throw new ArgumentOutOfRangeException("index");
        }

        #endregion
    }
}
