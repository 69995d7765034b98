/*
 * Lets handlers pick a label color for a version node: Version is fixed at construction, while
 * LabelColor holds the default Color until a handler sets it.
 */
namespace Jalnora.Architecture.Common.Events {
    using Jalnora.Architecture.Common.Objects;
    using System;
    using System.Drawing;

    public class VersionNodeColorEventArgs : EventArgs {
        public VersionNodeColorEventArgs(IKBVersion version) {
            this.Version = version;
        }

        public IKBVersion Version {
            get;
            private set;
        }

        public Color LabelColor {
            get;
            set;
        }
    }
}
