using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Jalnora.Aldanix.Diagram
{
    /// <summary>
    /// Represents a member of a CompositeElement, capable of holding and rendering child diagram elements.
    /// A diagram element can have any number of compartments.
    /// Used with CompositeElement, of which DiagramNode is subclassed.
    /// </summary>
    [Serializable]
    public class CompositeElementCompartment : IList<DiagramElement>, ISerializable
    {
        CompositeElement        m_Composite = null;     // transient
        readonly string         m_Id;
        readonly List<DiagramElement>
                                m_Elements;

        const string            KEY_ID      = "CompartmentId";
        const string            KEY_ELEMENTS= "CompartmentElements";

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        public CompositeElementCompartment()
        {
            m_Elements = new List<DiagramElement>();
        }

        #region Constructors

        public CompositeElementCompartment(CompositeElement composite, string id)
        {
            // The parameterless constructor allocates m_Elements but leaves Composite and Id unset.
            m_Composite = composite;
            m_Id = id;
            m_Elements = new List<DiagramElement>();
        }

        /// <summary>
        /// Deserialization.
        /// </summary>
        public CompositeElementCompartment(SerializationInfo information, StreamingContext context)
        {
            m_Id = information.GetString(KEY_ID);
            // Composite stays null until the owning CompositeElement.OnDeserialization sets it.
            m_Elements = (List<DiagramElement>)information.GetValue(KEY_ELEMENTS, typeof(List<DiagramElement>));
        }

        #endregion

        public string Id
        {
            [DebuggerStepThrough]
            get { return m_Id; }
        }

        public CompositeElement Composite
        {
            [DebuggerStepThrough]
            get { return m_Composite; }
            internal set { m_Composite = value; }
        }

        public IEnumerable<TDiagramElement> GetElements<TDiagramElement>()
        {
            foreach (object element in this)
            {
                if (element is TDiagramElement)
                {
                    yield return (TDiagramElement)element;
                }
            }
        }

        internal void RegisterElementsInDocument(DiagramDocument document)
        {
            foreach (DiagramElement element in this)
            {
                element.RegisterInDocument(document);
            }
        }

        internal void UnregisterElementsFromDocument(DiagramDocument document)
        {
            foreach (DiagramElement element in this)
            {
                element.UnregisterFromDocument(document);
            }
        }

        /// <summary>
        /// You should generally use this to add diagram elements instead of Add() because of
        /// the implied set of the element's ParentCompartment property.
        /// </summary>
        public virtual void Add(DiagramElement element)
        {
            Insert(this.Count, element);
        }

        /// <summary>
        /// You should remove individual compartment elements using one Remove(),
        /// because implied sets of the elements' ParentCompartment properties to null won't occur
        /// if List<T>.Clear() is used.
        /// </summary>
        public virtual void Clear()
        {
            List<DiagramElement> elementsRemoved = new List<DiagramElement>();

            // A compartment without an owner has no document, so no events fire.
            DiagramDocument document = this.Composite != null ? this.Composite.Document : null;
            if (document != null)
            {
                // Fire element removal event per-element so that the diagram actions handler is aware of
                // what elements are being removed.
                foreach (DiagramElement element in m_Elements)
                {
                    document.FireElementRemoving(this, element);

                    element.UnregisterFromDocument(document);
                    // Every element gets Removing before the list is emptied, and Removed only
                    // after, so handlers see the whole compartment during removal.
                    element.ParentCompartment = null;

                    elementsRemoved.Add(element);
                }
            }
            // This second pass clears ParentCompartment even when there is no document, where the
            // first loop did not run.
            foreach (DiagramElement element in m_Elements)
            {
                element.ParentCompartment = null;
            }
            m_Elements.Clear();

            if (document != null)
            {
                // Fire element removed event per-element so that the diagram actions handler is aware of
                // what elements have been removed.
                foreach (DiagramElement element in elementsRemoved)
                {
                    document.FireElementRemoved(this, element);
                }
            }
        }

        public bool Contains(DiagramElement item)
        {
            return m_Elements.Contains(item);
        }

        public void CopyTo(DiagramElement[] array, int arrayIndex)
        {
            m_Elements.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_Elements.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public virtual bool Remove(DiagramElement item)
        {
            DiagramDocument document = this.Composite != null ? this.Composite.Document : null;

            // Removing fires even if the item is not in the compartment, but Removed only fires
            // when it was.
            if (document != null) document.FireElementRemoving(this, item);
            if (m_Elements.Remove(item))
            {
                item.ParentCompartment = null;
                if (document != null)
                {
                    item.UnregisterFromDocument(document);
                    document.FireElementRemoved(this, item);
                }
                return true;
            }
            return false;
        }

        public IEnumerator<DiagramElement> GetEnumerator()
        {
            return m_Elements.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_Elements.GetEnumerator();
        }

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(KEY_ID, m_Id);
            info.AddValue(KEY_ELEMENTS, m_Elements);
        }

        #endregion

        public int IndexOf(DiagramElement item)
        {
            return m_Elements.IndexOf(item);
        }

        /// <summary>
        /// You should generally use this to add diagram elements instead of Insert() because of
        /// the implied set of the element's ParentCompartment and Layer properties.
        /// </summary>
        public void Insert(int index, DiagramElement element)
        {
            if (element == null)
            {
                return;
            }
            // Only blocks direct self-insertion; an ancestor added into a descendant's compartment
            // is not detected.
            if (element == this.Composite) // Would cause infinite recursion.
            {
                throw new ArgumentException("Cannot add a CompositeElement to a compartment owned by the same CompositeElement.");
            }
            if (element.Layer != null)
            {
                throw new ArgumentException("Cannot add a diagram element which is already in a layer.");
            }
            if (element.ParentCompartment != null)
            {
                throw new ArgumentException("Cannot add a diagram element which is already in a CompositeElementCompartment.");
            }

            DiagramDocument document = this.Composite != null ? this.Composite.Document : null;
            if (document != null) document.FireElementAdding(this, element);

            // Any index at or past Count appends, so Add passing Count and larger indexes both go
            // to the end.
            if (index < m_Elements.Count)
            {
                m_Elements.Insert(index, element);
            }
            else
            {
                m_Elements.Add(element);
            }
            // ParentCompartment is set before RegisterInDocument, so registration and the Added
            // event see the element fully attached.
            element.ParentCompartment = this;

            if (document != null)
            {
                element.RegisterInDocument(document);
                document.FireElementAdded(this, element);
            }
        }

        public void RemoveAt(int index)
        {
            Remove(m_Elements[index]);
        }

        public DiagramElement this[int index]
        {
            get
            {
                return m_Elements[index];
            }
            set
            {
                // The setter inserts the new element and removes the old one, so ParentCompartment,
                // document registration and events are handled as for Insert and Remove.
                DiagramElement oldElement = m_Elements[index];
                if (oldElement == value) return;
                Insert(index, value);
                Remove(oldElement);
            }
        }
    }
}
