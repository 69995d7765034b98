/*
 * Runs child commands one after another on the calling thread, skipping null entries. Do runs them
 * in insertion order and Undo in reverse. The run status is kept apart from the bool result, so Do
 * can return true while Status reads Failed or Canceled. m_Current tracks the running child so
 * that Cancel can forward to it.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Jalnora.Common.Framework.Commands
{
	public class CompositeCommand : IGxCompositeCommand, ICancelableCommand
	{
		private readonly IList<IGxCommand> m_Commands = new List<IGxCommand>();
        /// <summary>
        /// When false, the first child that returns false ends Do or Undo at once with false. When
        /// true, the remaining children still run.
        /// </summary>
        private readonly bool m_ContinueOnError;
        private CommandRunStatus m_Status;
        private bool m_Cancel = false;
        private IGxCommand m_Current;

        public CompositeCommand()
            :this(false)
        {
        }

        public CompositeCommand(bool continueOnError)
        {
            m_ContinueOnError = continueOnError;
        }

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

        /// <summary>
        /// Returns at once because Do runs on a BackgroundWorker thread; its outcome shows only
        /// later through Status.
        /// </summary>
        public void DoInBackground()
        {
            BackgroundWorker worker = new BackgroundWorker();

            worker.DoWork += new DoWorkEventHandler(WorkerDoWork);
            worker.RunWorkerAsync();
        }

        private void WorkerDoWork(object sender, DoWorkEventArgs e)
        {
            Do();
        }

		#region IGxCommand Members

		public CommandKey Key
		{
			get { return default(CommandKey); }
		}

		public bool Do()
		{
            m_Status = CommandRunStatus.Executing;
            m_Cancel = false;
            CommandRunStatus compStatus = CommandRunStatus.Succeeded;

            try
            {
                foreach (IGxCommand cmd in m_Commands)
                {
                    if (cmd != null)
                    {
                        m_Current = cmd;

                        // Example with children A, B and C where B fails: without continueOnError,
                        // Do returns false after B, C never runs, and Status becomes Failed. With
                        // it, C runs, Do returns true, and Status is still Failed.
                        if (!cmd.Do())
                        {
                            compStatus = CommandRunStatus.Failed;

                            if (!m_ContinueOnError)
                                return false;
                        }

                        // A nested composite can return true yet have failed inside when it
                        // continues on error, so its Status is checked as well.
                        IGxCompositeCommand compCmd = cmd as IGxCompositeCommand;

                        if ((compCmd != null) && (compCmd.Status != CommandRunStatus.Succeeded))
                        {
                            compStatus = CommandRunStatus.Failed;
                        }

                        // The flag is read only after the current child returns, so a cancel stops
                        // the loop before the next child starts.
                        if (m_Cancel)
                        {
                            compStatus = CommandRunStatus.Canceled;
                            break;
                        }
                    }
                }
            }
            catch
            {
                compStatus = CommandRunStatus.Failed;

                throw;
            }
            finally
            {
                // Runs on every exit from the try, including the early false return, so Do never
                // leaves Status at Executing.
                m_Status = compStatus;
            }

			return true;
		}

		public bool Undo()
		{
            m_Status = CommandRunStatus.Executing;
            m_Cancel = false;

			for (int i = m_Commands.Count - 1; i >= 0; i--)
			{
				IGxCommand cmd = m_Commands[i];

                if (cmd != null)
                {
                    m_Current = cmd;

                    if (!cmd.Undo() && !m_ContinueOnError)
                        return false;

                    if (m_Cancel)
                        break;
                }
			}
            
            // Reached when the loop ends or breaks on cancel, and Status reads NotExecuted in both
            // cases.
            m_Status = CommandRunStatus.NotExecuted;
			return true;
		}

        /// <summary>
        /// Sets a flag that the run loops check between children, and forwards the cancel to the
        /// running child if that child can be cancelled. Do and Undo clear the flag when they
        /// start, so a cancel of an earlier run does not stop a later one.
        /// </summary>
        public void Cancel()
        {
            m_Cancel = true;
            if (m_Current is ICancelableCommand)
                ((ICancelableCommand)m_Current).Cancel();

            m_Status = CommandRunStatus.Canceled;
        }

		#endregion

        #region IGxCompositeCommand Members


        public CommandRunStatus Status
        {
            get
            {
                return m_Status;
            }
        }

        #endregion
	}
}
