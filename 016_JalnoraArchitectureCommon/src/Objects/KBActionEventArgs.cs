/*
 * Event data that pairs an action kind with a source object of any type; the constructor sets
 * both, and both properties stay writable afterwards.
 */
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{	
    public class KBActionEventArgs : System.EventArgs
    {
        private KBObjectActionType type;
        private object source;

        public KBObjectActionType Type
        {
            get { return type; }
            set { type = value; }
        }

        public object Source
        {
            get { return source; }
            set { source = value; }
        }

        public KBActionEventArgs(
            KBObjectActionType action, object source)
        {
            this.type = action;
            this.source = source;
        }
    }
}
