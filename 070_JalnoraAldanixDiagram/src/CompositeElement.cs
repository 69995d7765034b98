using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Diagram
{
    /// <summary>
    /// Represents a diagram element which can contain child diagram elements.
    /// Child diagram elements are provided through CompositeElementCompartments.
    /// </summary>
    [Serializable]
    public abstract class CompositeElement : DiagramElement, IEnumerable<CompositeElementCompartment>, IDeserializationCallback
    {
        const string KEY_COMPARTMENTS = "Compartments";

        /// <summary>
        /// A composite element can have any number of compartments in which child diagram elements are avalaible.
        /// A compartment is specific to a composite element, and cannot be shared amongst composite elements.
        /// GetChildren() returns child diagram elements which are in the compartments.
        /// </summary>
        List<CompositeElementCompartment> m_Compartments;

        #region Constructors

        public CompositeElement()
        {
            Initialize();
        }

        public CompositeElement(PropDefinitionCollection propDefinitionCollection)
            : base(propDefinitionCollection)
        {
            Initialize();
        }

        public CompositeElement(object owner, PropDefinitionCollection propDefinitionCollection)
            : base(owner, propDefinitionCollection)
        {
            Initialize();
        }

        public CompositeElement(Type extendedType)
            : base(extendedType)
        {
            Initialize();
        }

        /// <summary>
        /// Serialization constructor.
        /// Because CompositeElementCompartment.Parent isn't necessarily set at this point,
        /// it's important to restore the transient m_Compartment back-reference
        /// by subclassing OnDeserialization.
        /// </summary>
        public CompositeElement(SerializationInfo information, StreamingContext context)
            : base(information, context)
        {
            // Compartment back-references to this composite are not restored here;
            // OnDeserialization does that once the whole graph exists.
            m_Compartments = (List<CompositeElementCompartment>)information.GetValue(KEY_COMPARTMENTS, typeof(List<CompositeElementCompartment>));
        }

        #endregion

        public IEnumerable<CompositeElementCompartment> Compartments
        {
            get { return m_Compartments; }
        }

        /// <summary>
        /// Gets child diagram elements.
        /// </summary>
        public IEnumerable<DiagramElement> GetChildren()
        {
            foreach (CompositeElementCompartment compartment in this.Compartments)
            {
                foreach (DiagramElement element in compartment)
                {
                    yield return element;
                }
            }
        }

        /// <summary>
        /// Gets descendant diagram elements.
        /// Children, grandchildren and subsequent descendants are returned.
        /// </summary>
        public IEnumerable<DiagramElement> GetDescendants()
        {
            // Breadth-first: all children of this composite come before any grandchild, and nested
            // composites are queued while their parent's elements are still yielded.
            Queue<CompositeElement> composites = new Queue<CompositeElement>();
            composites.Enqueue(this);
            while (composites.Count > 0)
            {
                CompositeElement composite = composites.Dequeue();
                foreach (CompositeElementCompartment compartment in composite.Compartments)
                {
                    foreach (DiagramElement element in compartment)
                    {
                        if (element is CompositeElement)
                        {
                            composites.Enqueue((CompositeElement)element);
                        }
                        yield return element;
                    }
                }
            }
        }

        public override PropertiesObjectEx Copy(CopyDictionary env)
        {
            CompositeElement copy = (CompositeElement)base.Copy(env);

            // Copies children elements.
            foreach (CompositeElementCompartment compartment in this.Compartments)
            {
                // Relies on the copy's constructor creating compartments with the same ids; an id
                // missing from the copy gives null and Add then throws.
                CompositeElementCompartment copyCompartment = copy.GetCompartment(compartment.Id);
                foreach (DiagramElement e in compartment)
                {
                    DiagramElement copyElement = (DiagramElement)e.Copy(env);
                    // Copied elements aren't necessarily added to the same compartment (because the target
                    // composite element could already have a child element which registered the one being copied,
                    // making its ParentCompartment non-null and impossible to add). In this case, just ignore it.
                    if (copyElement.ParentCompartment == null)
                    {
                        copyCompartment.Add(copyElement);
                    }
                }
            }

            return copy;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(KEY_COMPARTMENTS, m_Compartments);
        }

        /// <summary>
        /// Forces deserialization of properties relatable to this object.
        /// Necessary principally to avoid circular deserialization pattern dependences.
        /// NOTE: This should only be called if this object is relatable.
        /// </summary>
        public override void EnsureDeserialization()
        {
            base.EnsureDeserialization();

            // Each child is given the composite's Model before its own EnsureDeserialization, so
            // descendants inherit it recursively.
            KBModel model = this["Model"] as KBModel;
            foreach (CompositeElementCompartment compartment in this)
            {
                foreach (DiagramElement element in compartment)
                {
                    element["Model"] = model;
                    element.EnsureDeserialization();
                }
            }
        }

        #region Protected Members

        protected void AddCompartment(CompositeElementCompartment compartment)
        {
            // Null and duplicate ids, compared case-insensitively, are ignored silently, so the
            // first compartment with an id wins.
            if (compartment != null && GetCompartment(compartment.Id) == null)
            {
                m_Compartments.Add(compartment);
            }
        }

        #endregion

        public CompositeElementCompartment GetCompartment(string id)
        {
            // Returns null when no compartment matches; the comparison ignores case, so "Main" and
            // "main" are the same compartment.
            return m_Compartments.FirstOrDefault(compartment => compartment.Id.Equals(id, StringComparison.OrdinalIgnoreCase));
        }

        internal override void RegisterInDocument(DiagramDocument document)
        {
            base.RegisterInDocument(document);

            foreach (CompositeElementCompartment compartment in m_Compartments)
            {
                // Registration recurses through compartments, so adding one composite registers
                // its whole subtree.
                compartment.RegisterElementsInDocument(document);
            }
        }

        internal override void UnregisterFromDocument(DiagramDocument document)
        {
            base.UnregisterFromDocument(document);

            foreach (CompositeElementCompartment compartment in m_Compartments)
            {
                compartment.UnregisterElementsFromDocument(document);
            }
        }

        #region Private Members

        void Initialize()
        {
            m_Compartments = new List<CompositeElementCompartment>();
        }

        #endregion

        #region IDeserializationCallback Members

        public virtual void OnDeserialization(object sender)
        {
            // Because CompositeElementCompartment.Composite is a back-reference that's not serialized, restore it here.
            foreach (CompositeElementCompartment compartment in m_Compartments)
            {
                // Composite must be restored before ParentCompartment is set, since Parent and
                // Document resolve through compartment.Composite.
                compartment.Composite = this;
                foreach (DiagramElement element in compartment)
                {
                    element.ParentCompartment = compartment;
                }
            }
        }

        #endregion

        #region IEnumerable<CompositeElementCompartment> Members

        public IEnumerator<CompositeElementCompartment> GetEnumerator()
        {
            return m_Compartments.GetEnumerator();
        }

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return m_Compartments.GetEnumerator();
		}

        #endregion
    }
}
