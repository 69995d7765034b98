/*
 * Presents a wrapped object as read-only. Property values, type-descriptor queries and
 * IDescriptive text are forwarded by casting the stored object to the interface each member needs.
 * Enumeration yields one Property per definition of the wrapped PropertiesObject. Nothing is
 * checked at construction, so an object lacking an interface throws InvalidCastException only when
 * a member that needs it is called.
 */
using System.ComponentModel;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Light weight wrapper for readonly objects. Returned from PropertiesObject.Properties
    /// </summary>
    public class ReadOnlyProperties : ICustomTypeDescriptor, IExtendsProperties, IExtendsPropertiesObject, IDescriptive, System.Collections.Generic.IEnumerable<Property>
    {
        /// <summary>
        /// Set once by the constructor and not checked for null; protected, so subclasses can reach
        /// it.
        /// </summary>
        protected object m_Object;

        public ReadOnlyProperties (object obj)
        {
            m_Object = obj;
        }

        /// <summary>
        /// Always true, whatever the wrapped object's own state.
        /// </summary>
        public bool IsReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Reads through the wrapped object's IPropertyBag; no member of this class writes a value.
        /// </summary>
        public object GetPropertyValue(string propName)
        {
            return ((IPropertyBag)m_Object).GetPropertyValue(propName);
        }

        public T GetPropertyValue<T>(string propName)
        {
            return ((IPropertyBag)m_Object).GetPropertyValue<T>(propName);
        }



        /// <summary>
        /// This and the other ICustomTypeDescriptor members pass the call straight to the wrapped
        /// object. Its attributes, converters, editors and descriptors come back as the object
        /// returns them, not wrapped as read-only.
        /// </summary>
        public AttributeCollection GetAttributes ()
        {
            return ((ICustomTypeDescriptor)m_Object).GetAttributes ();
        }

        public string GetClassName ()
        {
            return ((ICustomTypeDescriptor)m_Object).GetClassName ();
        }

        public string GetComponentName ()
        {
            return ((ICustomTypeDescriptor)m_Object).GetComponentName ();
        }

        public TypeConverter GetConverter ()
        {
            return ((ICustomTypeDescriptor)m_Object).GetConverter ();
        }

        public EventDescriptor GetDefaultEvent ()
        {
            return ((ICustomTypeDescriptor)m_Object).GetDefaultEvent ();
        }

        public PropertyDescriptor GetDefaultProperty ()
        {
            return ((ICustomTypeDescriptor)m_Object).GetDefaultProperty ();
        }

        public object GetEditor (System.Type editorBaseType)
        {
            return ((ICustomTypeDescriptor)m_Object).GetEditor (editorBaseType);
        }

        public EventDescriptorCollection GetEvents (System.Attribute[] attributes)
        {
            return ((ICustomTypeDescriptor)m_Object).GetEvents (attributes);
        }

        public EventDescriptorCollection GetEvents ()
        {
            return ((ICustomTypeDescriptor)m_Object).GetEvents ();
        }

        public PropertyDescriptorCollection GetProperties (System.Attribute[] attributes)
        {
            return ((ICustomTypeDescriptor)m_Object).GetProperties (attributes);
        }

        public PropertyDescriptorCollection GetProperties ()
        {
            return ((ICustomTypeDescriptor)m_Object).GetProperties ();
        }

        public object GetPropertyOwner (PropertyDescriptor pd)
        {
            return ((ICustomTypeDescriptor)m_Object).GetPropertyOwner (pd);
        }

        /// <summary>
        /// Direct cast: an object that is not a PropertiesObject throws InvalidCastException here,
        /// and GetEnumerator relies on this cast.
        /// </summary>
        public PropertiesObject GetPropertiesObject ()
        {
            return (PropertiesObject) m_Object;
        }

        /// <summary>
        /// The wrapped object's properties, one per definition, so a foreach reads each one.
        /// </summary>
        public System.Collections.Generic.IEnumerator<Property> GetEnumerator ()
        {
            // Iterator method, so the cast and the read of Definitions happen on the first
            // MoveNext, not when GetEnumerator is called. Each step creates a new Property.
            PropertiesObject owner = GetPropertiesObject();
            foreach (PropDefinition definition in owner.Definitions)
                yield return new Property(owner, definition);
        }

        /// <summary>
        /// The non-generic path delegates to the generic enumerator, so both yield the same
        /// sequence.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator ()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns the wrapped object as the descriptor, not this wrapper.
        /// </summary>
        public ICustomTypeDescriptor GetPropertiesExtender ()
        {
            return (ICustomTypeDescriptor) m_Object;
        }

        #region IDescriptive Members

        public string Type
        {
            get { return ((IDescriptive)m_Object).Type; }
        }

        public string Description
        {
            get { return ((IDescriptive)m_Object).Description; }
        }

        #endregion
    }
}
