/*
 * Event data pairing a child diagram element with its container, either a compartment of a
 * composite element or a layer; every property stays settable after construction.
 */
using System;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Diagram
{
    public class ChildElementEventArgs : EventArgs
    {
        public ChildElementEventArgs()
        {
        }

        /// <summary>
        /// Leaves Layer null, while the layer overload below leaves ParentCompartment null instead.
        /// </summary>
        public ChildElementEventArgs(CompositeElementCompartment parentCompartment, DiagramElement childElement)
        {
            ParentCompartment = parentCompartment;
            ChildElement = childElement;
        }

        public ChildElementEventArgs(DiagramLayer layer, DiagramElement childElement)
        {
            Layer = layer;
            ChildElement = childElement;
        }

        public DiagramLayer                 Layer               { get; set; }
        public CompositeElementCompartment  ParentCompartment   { get; set; }
        public DiagramElement               ChildElement        { get; set; }
    }
}
