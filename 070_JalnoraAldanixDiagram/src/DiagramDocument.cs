/*
 * Keeps a diagram as a list of layers plus two lookup indexes, one by integer id and one by Guid,
 * into which every registered element goes. Count, enumeration and Contains all read the id index,
 * while adding and removing always go through a layer. Layers call the Fire methods around each
 * change, and each Fire method passes through an On method that raises its event only while no
 * pause is outstanding. RegisterElement resolves id and Guid clashes and may name the element,
 * with AssignName picking a free name among elements of the same type. Serialization stores the
 * max id, the layers and both indexes, and OnDeserialization links the layers back to this
 * document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Jalnora.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Diagram
{
    /// <summary>
    /// Because of ISerializable, only what GetObjectData writes is stored. Fields it leaves out,
    /// such as m_Version, m_EventsPaused and m_AutoAssignNames, are not carried across and keep
    /// their initial values after deserialization.
    /// </summary>
    [Serializable]
    public class DiagramDocument : PropertiesObject, ICollection<DiagramElement>, IDeserializationCallback, ISerializable
    {
        /// <summary>
        /// GetObjectData and the serialization constructor must use the same key names.
        /// SerializationInfo.GetValue throws when a key it asks for is not present.
        /// </summary>
        private const string KEY_MAX_ID = "MaxId";
        private const string KEY_LAYERS = "DiagramLayers";
        private const string KEY_ID_INDEX = "IdIndex";
        private const string KEY_GUID_INDEX = "GuidIndex";

        private int m_Version;
        /// <summary>
        /// Highest id handed out or seen so far. QueryNextId pre-increments it, so on a fresh
        /// document the first id given out is 1. RegisterElement raises it when an element arrives
        /// with a larger free id, so later ids never collide with that one.
        /// </summary>
        private int m_MaxId = 0;
        private DiagramLayerList m_Layers;

        /// <summary>
        /// Every registered element, keyed by Id. An element counts as part of the document only
        /// while it sits here, because Count, enumeration and Contains all read this index.
        /// </summary>
        private Dictionary<int, DiagramElement> m_IdIndex;
        /// <summary>
        /// Holds the same elements keyed by Guid. RegisterElement and UnregisterElement always add
        /// to or remove from both indexes together.
        /// </summary>
        private Dictionary<Guid, DiagramElement> m_GuidIndex;
        /// <summary>
        /// Pause nesting counter. Each PauseEventNotofications adds one and each
        /// ResumeEventNotifications takes one off. Events flow only while it is zero.
        /// </summary>
        private int m_EventsPaused;
        private bool m_AutoAssignNames = true;

        #region Constructors

        public DiagramDocument()
            : base()
        {
            // Every public constructor builds the indexes and the first layer before the document
            // is used.
            InternalInitialize();
        }

        public DiagramDocument(PropDefinitionCollection propDefinitionCollection)
            : base(propDefinitionCollection)
        {
            InternalInitialize();
        }

        public DiagramDocument(object owner, PropDefinitionCollection propDefinitionCollection)
            : base(owner, propDefinitionCollection)
        {
            InternalInitialize();
        }

        public DiagramDocument(Type extendedType)
            : base(extendedType)
        {
            InternalInitialize();
        }
        #endregion
        #region Serialization related

        /// <summary>
        /// Reads back the four values stored by GetObjectData. The layers get their Document
        /// reference back later, in OnDeserialization.
        /// </summary>
        public DiagramDocument(SerializationInfo information, StreamingContext context)
        {
            m_MaxId = (int)information.GetValue(KEY_MAX_ID, typeof(int));
            m_Layers = (DiagramLayerList)information.GetValue(KEY_LAYERS, typeof(DiagramLayerList));
            m_IdIndex = (Dictionary<int, DiagramElement>)information.GetValue(KEY_ID_INDEX, typeof(Dictionary<int, DiagramElement>));
            m_GuidIndex = (Dictionary<Guid, DiagramElement>)information.GetValue(KEY_GUID_INDEX, typeof(Dictionary<Guid, DiagramElement>));
        }

        /// <summary>
        /// Writes exactly the keys that the serialization constructor reads.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            info.AddValue(KEY_MAX_ID, m_MaxId);
            info.AddValue(KEY_LAYERS, m_Layers);
            info.AddValue(KEY_ID_INDEX, m_IdIndex);
            info.AddValue(KEY_GUID_INDEX, m_GuidIndex);
        }
        #endregion
        #region Public Properties

        public int Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        public DiagramLayerList Layers
        {
            // The list is created on first use, bound to this document, so this getter never
            // returns null.
            get { return m_Layers ?? (m_Layers = new DiagramLayerList(this)); }
        }

        public bool IsEventNotificationActive
        {
            // True only when every pause has been matched by a resume.
            get { return m_EventsPaused == 0; }
        }

        public bool AutoAssignNames
        {
            get { return m_AutoAssignNames; }
            set { m_AutoAssignNames = value; }
        }
        #endregion
        #region Public Methods

        public void PauseEventNotofications()
        {
            m_EventsPaused++;
        }

        public void ResumeEventNotifications()
        {
            // An extra resume is ignored rather than driving the count negative. After two pauses,
            // two resumes are needed before events flow again.
            if (m_EventsPaused > 0)
                m_EventsPaused--;
        }

        public DiagramElement GetElementById(int id)
        {
            DiagramElement element;
            // TryGetValue leaves element null when the id is not registered, so an unknown id
            // returns null rather than throwing.
            m_IdIndex.TryGetValue(id, out element);
            return element;
        }

        public DiagramElement GetElementByGuid(Guid guid)
        {
            DiagramElement element;
            m_GuidIndex.TryGetValue(guid, out element);
            return element;
        }

        /// <summary>
        /// Walks the id index lazily and yields each element of the requested type. Nothing runs
        /// until the caller starts enumerating.
        /// </summary>
        public IEnumerable<TDiagramElement> GetElements<TDiagramElement>()
        {
            foreach (object element in this)
            {
                if (element is TDiagramElement)
                    yield return (TDiagramElement)element;
            }
        }

        public IEnumerable<INamedDiagramElement> GetElementsByName(string name)
        {
            foreach (INamedDiagramElement namedElem in GetElements<INamedDiagramElement>())
            {
                // Uses a case-insensitive, invariant-culture comparison, so "Node1" matches
                // "node1". A null name matches only elements whose name is null.
                if (string.Equals(namedElem.ElementName, name, StringComparison.InvariantCultureIgnoreCase))
                    yield return namedElem;
            }
        }
        #endregion
        #region Overridable customization methods

        protected virtual int QueryNextId()
        {
            // Pre-increment: with m_MaxId at 4 this returns 5 and stores 5, so the next call gives
            // 6.
            return ++m_MaxId;
        }

        protected virtual void Initialize()
        {
            // Every document should have at least one layer.
            DiagramLayer layer = new DiagramLayer(this);
            // The layer is added to the list before it becomes DefaultLayer. Add(DiagramElement)
            // later puts elements on this default layer.
            Layers.Add(layer);
            Layers.DefaultLayer = layer;
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Initializes internal data structures
        /// </summary>
        private void InternalInitialize()
        {
            // The indexes are created before the overridable Initialize runs, so anything it
            // registers finds them ready.
            m_IdIndex = new Dictionary<int, DiagramElement>();
            m_GuidIndex = new Dictionary<Guid, DiagramElement>();
            Initialize();
        }

        /// <summary>
        /// Makes an element's id and Guid unique within the document and then indexes it. A
        /// positive id is kept unless another object already holds it, in which case a fresh id is
        /// drawn. The Guid is handled the same way, and Guid.Empty is replaced. If this very object
        /// is already indexed, nothing changes. Example: with m_MaxId 3 and ids 1 to 3 taken by
        /// others, an element with id 2 gets id 4, while one with id 10 keeps 10 and m_MaxId
        /// becomes 10.
        /// </summary>
        internal void RegisterElement(DiagramElement element)
        {
            // A null element is ignored without error.
            if (element == null) return;

            DiagramElement foundElement;
            bool newElement = true;
            bool fixProperties = false;

            // If provided, register the specified id. Otherwise, create an new one.
            if (element.Id > 0)
            {
                if (m_IdIndex.TryGetValue(element.Id, out foundElement))
                {
                    // Make sure we are not dealing with the same element. If we are, we do nothing. 
                    // If it's a different element, assign a new id.
                    if (!ReferenceEquals(foundElement, element))
                    {
                        // Records that a unique value was changed, so ResetUniqueProperties runs
                        // once the element is indexed.
                        fixProperties = true;
                        element.Id = QueryNextId();
                    }
                    else
                        // we preserve newElement = false for this element, so we do not register it again.
                        newElement = false;
                }
                else
                {
                    // If not found, we need to make sure we adjust the last id we have
                    if (element.Id > m_MaxId)
                        m_MaxId = element.Id;
                }
            }
            else
            {
                // If there's no id, create a new one
                element.Id = QueryNextId();
            }

            // Skipped when this same object is already in the id index, which makes registering
            // twice a no-op.
            if (newElement)
            {
                // Do the same for guids
                if (element.Guid != Guid.Empty)
                {
                    // A Guid held by another object is replaced. If this same object already holds
                    // the Guid, newElement becomes false and neither index is written.
                    if (m_GuidIndex.TryGetValue(element.Guid, out foundElement))
                    {
                        if (!ReferenceEquals(foundElement, element))
                        {
                            fixProperties = true;
                            element.Guid = Guid.NewGuid();
                        }
                        else
                            newElement = false;
                    }
                }
                else
                {
                    // An element without a Guid always gets a new one.
                    element.Guid = Guid.NewGuid();
                }

                if (newElement)
                {

                    // Uses indexer assignment rather than Add, so an existing key is overwritten
                    // instead of throwing.
                    m_IdIndex[element.Id] = element;
                    m_GuidIndex[element.Guid] = element;

                    // Naming runs after indexing. AssignName's scan therefore meets this element
                    // too and skips it by reference.
                    if (m_AutoAssignNames && element is INamedDiagramElement)
                    {
                        AssignName((INamedDiagramElement)element);
                    }
                    // Runs only when the id or Guid had to be changed because another element
                    // already held it.
                    if (fixProperties)
                        element.ResetUniqueProperties();
                }
            }
        }

        /// <summary>
        /// Removes by the element's current Id and Guid. Dictionary.Remove ignores missing keys, so
        /// unregistering twice does no harm.
        /// </summary>
        internal void UnregisterElement(DiagramElement element)
        {
            m_IdIndex.Remove(element.Id);
            m_GuidIndex.Remove(element.Guid);
        }

        /// <summary>
        /// Assigns a name to a named diagram element based on the element's type and existing 
        /// named diagram elements in this document
        /// </summary>
        /// <param name="named"></param>
        private void AssignName(INamedDiagramElement named)
        {
            // Collects the names of other elements of exactly the same runtime type, so a subclass
            // is named apart from its base type. The dictionary is used as a case-insensitive set:
            // only its keys matter, so "Box1" and "BOX1" clash.
            Dictionary<string, object> existingNames = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (DiagramElement element in this)
            {
                if (!ReferenceEquals(named, element) && element.GetType() == named.GetType())
                {
                    INamedDiagramElement namedOfSameType = (INamedDiagramElement)element;
                    if (namedOfSameType.ElementName != null)
                        existingNames[namedOfSameType.ElementName] = null;
                }
            }

            // Ok, now check its name.
            string suggestedName = named.ElementName;
            // A null or whitespace-only name falls back to the element's TypeDescription.
            if (suggestedName == null || suggestedName.Trim() == string.Empty)
                suggestedName = ((DiagramElement)named).TypeDescription;

            string suggestedNameStub = suggestedName;

            // If we are dealing with a standard name, just take the description out without 
            // any numbers.
            if (suggestedName.Length > 1)
            {
                int i;
                // Finds the first digit; the stub is everything before it. For example, "Task12"
                // gives the stub "Task". "12Task" (digit at index 0), "Task" (no digit) and any
                // one-character name keep the whole name as the stub.
                for (i = 0; i < suggestedName.Length; i++)
                {
                    if (char.IsDigit(suggestedName[i]))
                        break;
                }

                if (i > 0 && i < suggestedName.Length)
                    suggestedNameStub = suggestedName.Substring(0, i);
            }

            int nameTryCount = 1;

            // Tries stub1, stub2 and so on until a name is free; an unused suggested name is kept
            // as it is. If "Task" and "Task1" exist, a new "Task" becomes "Task2". A new "Task5"
            // when "Task5" exists becomes "Task1" if that name is free.
            while (existingNames.ContainsKey(suggestedName))
            {
                suggestedName = suggestedNameStub + nameTryCount;
                nameTryCount++;
            }
            named.ElementName = suggestedName;
        }

        #endregion
        #region Events

        public event EventHandler<EventArgs> Changed;
        public event EventHandler<ChildElementEventArgs> ElementAdding;
        public event EventHandler<ChildElementEventArgs> ElementAdded;
        public event EventHandler<ChildElementEventArgs> ElementRemoving;
        public event EventHandler<ChildElementEventArgs> ElementRemoved;
        public event EventHandler<GraphicalElementPropertyValueChangedEventArgs> GraphicalObjectPropertyValueChanged;
        public event EventHandler<LinkConnectionEventArgs> LinkConnected;
        public event EventHandler<LinkConnectionEventArgs> LinkDisconnected;

        /// <summary>
        /// Raises Changed first, then the specific event. Both are suppressed together while
        /// notifications are paused.
        /// </summary>
        public virtual void FireGraphicalObjectPropertyValueChanged(GraphicalElement obj, object owner, string name, object oldValue, object newValue)
        {
            OnChanged(new EventArgs());
            OnGraphicalObjectPropertyValueChanged(new GraphicalElementPropertyValueChangedEventArgs(obj, owner, name, oldValue, newValue));
        }
        /// <summary>
        /// The Adding and Removing notifications do not raise Changed. Only the completed Added and
        /// Removed notifications and the link notifications do.
        /// </summary>
        public virtual void FireElementAdding(DiagramLayer layer, DiagramElement childElement)
        {
            OnElementAdding(new ChildElementEventArgs(layer, childElement));
        }
        public virtual void FireElementAdded(DiagramLayer layer, DiagramElement childElement)
        {
            OnChanged(new EventArgs());
            OnElementAdded(new ChildElementEventArgs(layer, childElement));
        }
        /// <summary>
        /// This compartment overload mirrors the layer overload but passes the compartment as the
        /// parent in the event arguments.
        /// </summary>
        public virtual void FireElementAdding(CompositeElementCompartment parentCompartment, DiagramElement childElement)
        {
            OnElementAdding(new ChildElementEventArgs(parentCompartment, childElement));
        }
        public virtual void FireElementAdded(CompositeElementCompartment parentCompartment, DiagramElement childElement)
        {
            OnChanged(new EventArgs());
            OnElementAdded(new ChildElementEventArgs(parentCompartment, childElement));
        }
        public virtual void FireElementRemoving(DiagramLayer layer, DiagramElement childElement)
        {
            OnElementRemoving(new ChildElementEventArgs(layer, childElement));
        }
        public virtual void FireElementRemoved(DiagramLayer layer, DiagramElement childElement)
        {
            OnChanged(new EventArgs());
            OnElementRemoved(new ChildElementEventArgs(layer, childElement));
        }
        public virtual void FireElementRemoving(CompositeElementCompartment parentCompartment, DiagramElement childElement)
        {
            OnElementRemoving(new ChildElementEventArgs(parentCompartment, childElement));
        }
        public virtual void FireElementRemoved(CompositeElementCompartment parentCompartment, DiagramElement childElement)
        {
            OnChanged(new EventArgs());
            OnElementRemoved(new ChildElementEventArgs(parentCompartment, childElement));
        }

        public virtual void FireLinkConnected(IDiagramLink link, IDiagramPort port, bool isFrom)
        {
            OnChanged(new EventArgs());
            OnLinkConnected(new LinkConnectionEventArgs(link, port, isFrom));
        }
        public virtual void FireLinkDisconnected(IDiagramLink link, IDiagramPort port, bool isFrom)
        {
            OnChanged(new EventArgs());
            OnLinkDisconnected(new LinkConnectionEventArgs(link, port, isFrom));
        }

        protected virtual void OnChanged(EventArgs args)
        {
            // The delegate is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot cause a null call. Every On method uses this pattern,
            // and events raised during a pause are dropped, not queued.
            EventHandler<EventArgs> changedHandler = Changed;
            if (changedHandler != null && IsEventNotificationActive)
                changedHandler(this, args);
        }
        protected virtual void OnGraphicalObjectPropertyValueChanged(GraphicalElementPropertyValueChangedEventArgs args)
        {
            EventHandler<GraphicalElementPropertyValueChangedEventArgs> handler = GraphicalObjectPropertyValueChanged;
            if (handler != null && IsEventNotificationActive)
                handler(this, args);
        }
        protected virtual void OnElementAdding(ChildElementEventArgs args)
        {
            EventHandler<ChildElementEventArgs> handler = ElementAdding;
            if (handler != null && IsEventNotificationActive)
                handler(this, args);
        }
        protected virtual void OnElementAdded(ChildElementEventArgs args)
        {
            EventHandler<ChildElementEventArgs> handler = ElementAdded;
            if (handler != null && IsEventNotificationActive)
                handler(this, args);
        }
        protected virtual void OnElementRemoving(ChildElementEventArgs args)
        {
            EventHandler<ChildElementEventArgs> handler = ElementRemoving;
            if (handler != null && IsEventNotificationActive)
                handler(this, args);
        }
        protected virtual void OnElementRemoved(ChildElementEventArgs args)
        {
            EventHandler<ChildElementEventArgs> handler = ElementRemoved;
            if (handler != null && IsEventNotificationActive)
                handler(this, args);
        }
        protected virtual void OnLinkConnected(LinkConnectionEventArgs args)
        {
            EventHandler<LinkConnectionEventArgs> handler = LinkConnected;
            if (handler != null && IsEventNotificationActive)
                handler(this, args);
        }
        protected virtual void OnLinkDisconnected(LinkConnectionEventArgs args)
        {
            EventHandler<LinkConnectionEventArgs> handler = LinkDisconnected;
            if (handler != null && IsEventNotificationActive)
                handler(this, args);
        }
        #endregion
        #region ICollection interface implementation

        /// <summary>
        /// Adds the Diagram element to the default layer
        /// </summary>
        /// <param name="item"></param>
        public void Add(DiagramElement item)
        {
            // Hands the element to the default layer, whose Add fires the events and registers it
            // with the document.
            Layers.DefaultLayer.Add(item);
        }

        public void Clear()
        {
            // Empties every layer; the layers themselves stay in the list.
            foreach (DiagramLayer layer in Layers)
            {
                layer.Clear();
            }
        }

        public bool Contains(DiagramElement item)
        {
            DiagramElement foundElement;
            // Looks up the item's id, then compares the found element with Equals. An element that
            // carries the id of a different registered element therefore does not count as
            // contained.
            return item != null && m_IdIndex.TryGetValue(item.Id, out foundElement) && item.Equals(foundElement);
        }

        public void CopyTo(DiagramElement[] array, int arrayIndex)
        {
            foreach (DiagramElement item in this)
            {
                // No bounds check is made: the array needs room for Count items starting at
                // arrayIndex, or the array access throws partway through.
                array[arrayIndex++] = item;
            }
        }

        public int Count
        {
            // Counts the registered elements in the id index, not by summing the layers.
            get { return m_IdIndex.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(DiagramElement item)
        {
            // Short-circuits: an element that is not registered returns false without its Layer
            // being touched. Otherwise the owning layer does the removal and fires the events.
            return Contains(item) && item.Layer.Remove(item);
        }
        #endregion
        #region IEnumerable Interface implementation

        public IEnumerator<DiagramElement> GetEnumerator()
        {
            // Returns the id index's values, so the order is the dictionary's and not the layer
            // order.
            return m_IdIndex.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_IdIndex.Values.GetEnumerator();
        }
        #endregion

        #region IDeserializationCallback Members

        public void OnDeserialization(object sender)
        {
            // The layers do not serialize their document reference. After deserialization, the
            // list and every layer are pointed back at this document here.
            m_Layers.Document = this;
            foreach (DiagramLayer layer in m_Layers)
                layer.Document = this;
        }

        #endregion

    }
}
