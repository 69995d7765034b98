/*
 * Cancellable build event data: Succeeded starts true, while Cancel and CancelMessage keep their
 * defaults until a handler sets them.
 */
using Jalnora.Common.Events;
using CaldaTro.Common.Commands;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common
{
    public class BuildEventArgs : BuildBaseEventArgs, ICancelEventArgs
    {
		public BuildEventArgs(BuildArgs buildArgs, EntityKey mainObject)
            : base(buildArgs, mainObject)
        {
            Succeeded = true;
        }

        public bool Succeeded
        {
            get;
            set;
        }

        public bool Cancel
        {
            get;
            set;
        }

        public string CancelMessage
        {
            get;
            set;
        }
    }
}
