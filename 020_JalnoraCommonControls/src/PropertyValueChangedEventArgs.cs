/*
 * Event data for a property an editor changed: its name and its old and new values, all set by the
 * constructor.
 */
using System;

namespace Jalnora.Common.Controls
{
    /// <summary>
    /// Which property an editor changed, from what to what.
    /// </summary>
    public class PropertyValueChangedEventArgs : EventArgs
    {
        public PropertyValueChangedEventArgs(string propertyName, object oldValue, object newValue)
        {
            PropertyName = propertyName;
            OldValue = oldValue;
            NewValue = newValue;
        }

        /// <summary>
        /// Private setters keep listeners from altering the reported change.
        /// </summary>
        public string PropertyName { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }
}
