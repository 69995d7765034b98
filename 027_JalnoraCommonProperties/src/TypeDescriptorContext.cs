/*
 * A minimal converter context: no container, no services, and change notifications that never veto
 * an edit. It doubles as an IOutputNotification, so converters working through it can report
 * errors and warnings, which gather in one OutputMessages list for the caller to read afterwards.
 */
using System;
using System.ComponentModel;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Location;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// The context a converter is called in: the property and the object it belongs to.
    /// </summary>
    public class TypeDescriptorContext : ITypeDescriptorContext, IOutputNotification
    {
        /// <summary>
        /// Created once and never replaced, so messages from every conversion through this context
        /// pile up here.
        /// </summary>
        private readonly OutputMessages m_Output = new OutputMessages();
        private PropertyDescriptor m_PropertyDescriptor;
        private readonly object m_Instance;

        public TypeDescriptorContext(PropertyDescriptor propertyDescriptor, object instance)
        {
            m_PropertyDescriptor = propertyDescriptor;
            m_Instance = instance;
        }

        public IContainer Container
        {
            get { return null; }
        }

        public object Instance
        {
            get { return m_Instance; }
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get { return m_PropertyDescriptor; }
            // Settable, so the context can be pointed at another property while keeping the
            // messages already collected.
            set { m_PropertyDescriptor = value; }
        }

        public void OnComponentChanged()
        {
        }

        public bool OnComponentChanging()
        {
            // Always true, so no edit is ever refused.
            return true;
        }

        public object GetService(Type serviceType)
        {
            // No services are offered: null for every type.
            return null;
        }

        /// <summary>
        /// The errors and warnings converters reported while working in this context, for the
        /// property dialog to show.
        /// </summary>
        public OutputMessages Output
        {
            get { return m_Output; }
        }

        public void AddMessage(BaseMessage message)
        {
            m_Output.Add(message);
        }

        public void AddWarning(string message)
        {
            m_Output.Add(new OutputError(message, MessageLevel.Warning));
        }

        public void AddWarning(string message, params IPosition[] position)
        {
            // The positions attach the message to places in the source it refers to.
            m_Output.Add(new OutputError(message, MessageLevel.Warning, position));
        }

        public void AddError(string message)
        {
            m_Output.Add(new OutputError(message, MessageLevel.Error));
        }

        public void AddError(string message, params IPosition[] position)
        {
            m_Output.Add(new OutputError(message, MessageLevel.Error, position));
        }
    }
}
