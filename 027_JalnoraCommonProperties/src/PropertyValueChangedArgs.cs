using System;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Which property of which object changed, from what to what.
    /// </summary>
    public class PropertyValueChangedArgs : EventArgs
    {
        public PropertyValueChangedArgs(object owner, string name, object value, object oldValue)
        {
            Owner = owner;
            Name = name;
            Value = value;
            OldValue = oldValue;
        }

        public object Owner { get; private set; }

        /// <summary>
        /// The object whose property changed (the owner of the properties).
        /// </summary>
        public object Sender
        {
            get { return Owner; }
        }
        public string Name { get; private set; }
        public object Value { get; private set; }
        public object OldValue { get; private set; }

        public object NewValue
        {
            get { return Value; }
        }
    }
}
