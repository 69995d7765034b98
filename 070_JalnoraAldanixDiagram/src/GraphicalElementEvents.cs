/*
 * Event-argument types that say what changed on a diagram. One names a single element. The other
 * records a property change on a graphical element, with its owner, property name, old value and
 * new value. DiagramDocument.FireGraphicalObjectPropertyValueChanged fills the second through its
 * five-argument constructor. The parameterless constructors leave every property null for setting
 * later.
 */
using System;

namespace Jalnora.Aldanix.Diagram
{
    /// <summary>
    /// This class contains descriptors for various events that are fired as a result 
    /// of changes on the diagram
    /// </summary>
    public class DiagramElementEventArgs : EventArgs
    {
        public DiagramElementEventArgs()
        {
        }

        public DiagramElementEventArgs(DiagramElement element)
        {
            Element = element;
        }

        /// <summary>
        /// Diagram element
        /// </summary>
        public DiagramElement Element { get; set; }
    }

    /// <summary>
    /// This class contains descriptors for various events that are fired as a result 
    /// of changes on the diagram
    /// </summary>
    public class GraphicalElementPropertyValueChangedEventArgs : EventArgs
    {
        public GraphicalElementPropertyValueChangedEventArgs()
        {
        }

        /// <summary>
        /// Each argument maps one to one onto a property, with value becoming Value.
        /// </summary>
        public GraphicalElementPropertyValueChangedEventArgs(GraphicalElement element, object owner, string name, object oldValue, object value)
        {
            Element = element;
            Owner = owner;
            Name = name;
            OldValue = oldValue;
            Value = value;
        }

        /// <summary>
        /// Object whose property was changed
        /// </summary>
        public GraphicalElement Element { get; set; }

        /// <summary>
        /// Object whose property was changed
        /// </summary>
        public object Owner { get; set; }

        /// <summary>
        /// Name of the property that was changed
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Previous value of the property that was changed
        /// </summary>
        public object OldValue { get; set; }

        /// <summary>
        /// Value of the property that was changed
        /// </summary>
        public object Value { get; set; }
    }
}
