/*
 * Runs all child commands at once on a new SmartThreadPool for each Do or Undo, blocks until every
 * child has finished, and combines their bool results. Unlike CompositeCommand, children start
 * independently of one another, in no set order and with no stop on failure. Subclasses can hook a
 * run through OnBeforeDo and OnAfterDo, which run once per run on the calling thread.
 * OnBeforeDoInBackground and OnAfterDoInBackground run once per child on pool threads.
 */
using System.Collections.Generic;
using Jalnora.Common.Helpers.Threading;

namespace Jalnora.Common.Framework.Commands
{
    public class ForkCommand : IGxCompositeCommand, ICancelableCommand
    {
        private readonly IList<IGxCommand> m_Commands = new List<IGxCommand>();        
        private bool m_Cancel = false;
        private CommandRunStatus m_Status;
        /// <summary>
        /// Holds the work item handles for the current run and is replaced at the start of each
        /// run. It is guarded by m_ResultsLock, so Cancel never walks a half-built list.
        /// </summary>
        private IList<IWorkItemResult> m_Results;
        private readonly object m_ResultsLock = new object();

        #region IGxCompositeCommand Members

        public void AddCommand(IGxCommand cmd)
        {
            m_Commands.Add(cmd);
        }

        public void RemoveCommand(IGxCommand cmd)
        {
            m_Commands.Remove(cmd);
        }

        public IEnumerable<IGxCommand> Commands
        {
            get
            {
                return m_Commands;
            }
        }

        #endregion

        #region IGxCommand Members

        public CommandRunStatus Status
        {
            get
            {
                return m_Status;
            }
        }

        public CommandKey Key
        {
            get { return default(CommandKey); }
        }

        /// <summary>
        /// Each work item returns the bool from a child's Do or Undo. A single false, or a Cancel
        /// during this run, makes the whole result false.
        /// </summary>
        private bool GetResult()
        {
            if (m_Cancel)
                return false;

            foreach (IWorkItemResult result in m_Results)
            {
                // Each Result is the boxed bool returned by DoCommand or UndoCommand.
                if (!((bool)result.Result))
                    return false;
            }

            return true;
        }

        protected virtual void OnBeforeDo()
        {
        }

        protected virtual void OnAfterDo()
        {
        }

        protected virtual void OnBeforeDoInBackground()
        {
        }

        protected virtual void OnAfterDoInBackground()
        {
        }
        
        private bool Exec(WorkItemCallback toExec, bool isUndoing)
        {
            m_Cancel = false;
            this.OnBeforeDo();

            CommandRunStatus compStatus;
            // Undo leaves Status untouched during the run and sets it to NotExecuted at the end,
            // whatever the children return. Only Do moves Status through Executing to Succeeded or
            // Failed.
            if (isUndoing)
            {
                compStatus = CommandRunStatus.NotExecuted;
            }
            else
            {
                m_Status = CommandRunStatus.Executing;
                compStatus = CommandRunStatus.Succeeded;
            }

            SmartThreadPool worker = new SmartThreadPool();
            lock (m_ResultsLock)
            {
                m_Results = new List<IWorkItemResult>();
                foreach (IGxCommand cmd in m_Commands)
                {
                    if (cmd != null)
                    {
                        m_Results.Add(worker.QueueWorkItem(toExec, cmd));
                    }
                }
            }

                // Blocks the calling thread until every queued child has returned, then stops the
                // pool's threads.
                worker.WaitForIdle();
                worker.Shutdown();
                this.OnAfterDo();
                bool result = GetResult();
                // Example: if one of three children returns false, or a Cancel arrives, Do returns
                // false and Status ends as Failed, overwriting the Canceled that Cancel had set.
                if (!isUndoing && !result)
                {
                    compStatus = CommandRunStatus.Failed;
                }

                m_Status = compStatus;

            return result;
        }

        /// <summary>
        /// Runs on a pool thread with the child as its state. The finally block makes
        /// OnAfterDoInBackground run even if the child throws.
        /// </summary>
        public object DoCommand(object state)
        {
            this.OnBeforeDoInBackground();
            try
            {
                return (state as IGxCommand).Do();
            }
            finally
            {
                this.OnAfterDoInBackground();
            }

        }
        public bool Do()
        {
            return this.Exec(DoCommand, false);            
        }

        public object UndoCommand(object state)
        {
            this.OnBeforeDoInBackground();
            try
            {
                return (state as IGxCommand).Undo();
            }
            finally
            {
                this.OnAfterDoInBackground();
            }

        }

        public bool Undo()
        {            
            return this.Exec(UndoCommand, true);
        }

        public void Cancel()
        {
            m_Cancel = true;
            lock (m_ResultsLock)
            {
                // Only children whose work items have not completed are told to cancel, and only
                // if they implement ICancelableCommand.
                foreach (IWorkItemResult wir in m_Results)
                {
                    if (!wir.IsCompleted)
                    {
                        ICancelableCommand cmd = wir.State as ICancelableCommand;
                        if (cmd != null)
                            cmd.Cancel();
                    }
                }
            }

            m_Status = CommandRunStatus.Canceled;
        }

        #endregion
    }
}
