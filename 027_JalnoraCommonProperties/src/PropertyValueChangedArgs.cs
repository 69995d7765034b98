using System;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Which property of which object changed, from what to what.
    /// </summary>
    public class PropertyValueChangedArgs : EventArgs
    {
        /// <summary>
        /// With a sender, the object that made the change when it is not the owner.
        /// </summary>
        public PropertyValueChangedArgs(object owner, string name, object value, object oldValue, object sender)
            : this(owner, name, value, oldValue)
        {
            m_Sender = sender;
        }

        public PropertyValueChangedArgs(object owner, string name, object value, object oldValue)
        {
            Owner = owner;
            Name = name;
            Value = value;
            OldValue = oldValue;
        }

        public object Owner { get; private set; }

        private readonly object m_Sender;

        /// <summary>
        /// The object that made the change: the one given, else the owner of the properties.
        /// </summary>
        public object Sender
        {
            get { return m_Sender ?? Owner; }
        }
        public string Name { get; private set; }
        public object Value { get; private set; }
        public object OldValue { get; private set; }

        public object NewValue
        {
            get { return Value; }
        }

        /// <summary>
        /// The properties whose values depend on the changed one (PropertiesObject.OnHasDependant).
        /// </summary>
        public string[] PropertiesAffected { get; set; } = new string[0];
    }
}
