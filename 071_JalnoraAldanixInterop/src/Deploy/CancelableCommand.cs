/*
 * Base for deploy steps run through a command list: Do succeeds by default, Undo is not supported,
 * and Cancel only raises a flag that subclasses poll through CancelPending to stop early.
 */
using System;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Aldanix.Interop.Deploy
{
    internal abstract class CancelableCommand : ICancelableCommand, IGxCommand
    {
        public CommandKey Key
        {
            get
            {
                return CommandKey.Empty;
            }
        }

        public virtual bool Do()
        {
            return true;
        }

        public bool Undo()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Never reset once set, so a cancelled instance stays cancelled.
        /// </summary>
        private bool m_CancelPending;
        protected bool CancelPending
        {
            get { return m_CancelPending; }
        }

        public virtual void Cancel()
        {
            m_CancelPending = true;
        }
    }
}
