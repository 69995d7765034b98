/*
 * Pairs a property bag with its parent bag for event handlers; both stay settable after
 * construction.
 */
namespace Jalnora.Architecture.Common.Events {
    using Jalnora.Common.Properties;
    using System;

    public class PropertyBagEventArgs : EventArgs {
        public IPropertyBag Parent { get; set; }

        public IPropertyBag PropertyBag { get; set; }

        public PropertyBagEventArgs(IPropertyBag bag, IPropertyBag parent) {
            this.PropertyBag = bag;
            this.Parent = parent;
        }
    }
}
