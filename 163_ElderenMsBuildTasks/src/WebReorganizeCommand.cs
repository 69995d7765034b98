/*
 * A reorganize command that gets the user's confirmation from standard input instead of a dialog.
 * WaitUserConfirmation starts a background reader thread and waits up to four minutes. The reader
 * stores true or false in a shared field when it sees the execute or cancel marker. When the wait
 * ends with no answer, the command logs a timeout message and declines to reorganize. The command
 * is also its own continue handler, and that handler does nothing.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Commands;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using System.Threading;

namespace Elderen.MsBuild.Tasks
{
    internal class WebReorganizeCommand : ReorganizeCommand, IGxCommandWithContinue, IContinueHandler
    {
        private const string EXECUTE_REORG = "->EXEC_R";
        private const string CANCEL_REORG = "->CANCEL_R";
        /// <summary>
        /// Null means no answer yet; it is written only by the reader thread and read after the
        /// join.
        /// </summary>
        private bool? m_response = null;

        internal WebReorganizeCommand(DevelopmentWorkingSet modelSet, BuildOptions options)
            : base(modelSet, options)
        {
        }


        public IContinueHandler ContinueHandle
        {
            get { return this; }
        }

        /// <summary>
        /// Returns true only when the execute marker arrives in time; a timeout, end of input or a
        /// cancel gives false.
        /// </summary>
        protected override bool WaitUserConfirmation()
        {
            ThreadStart threadStart = new ThreadStart(WaitConfirmation);
            Thread thread = new Thread(threadStart);

            thread.Name = "WebReorganizeCommand";
            // A background thread does not keep the process alive if it is still blocked in
            // ReadLine after the timeout.
            thread.IsBackground = true;
            try
            {
                thread.Start();
                // The join waits at most four minutes; if the thread is still reading, it is left
                // running.
                thread.Join(new TimeSpan(0, 4, 0));
            }
            catch { }
            // End of input also leaves the value null, so it is logged as a timeout as well.
            if (!m_response.HasValue)
            {
                CommonServices.Output.AddErrorLine("Operation canceled by timeout.");
            }
            return m_response.GetValueOrDefault();
        }

        /// <summary>
        /// Reads lines until one matches a marker exactly or the stream ends. Any other line is
        /// logged as invalid and reading goes on, and exceptions from a read are swallowed so the
        /// loop keeps going.
        /// </summary>
        private void WaitConfirmation()
        {
            while (true)
            {
                try
                {
                    string input = Console.ReadLine();
                    // ReadLine returns null at the end of the stream, and the loop ends with no
                    // answer.
                    if (input == null)
                    {
                        break;
                    }
                    if (input == EXECUTE_REORG)
                    {
                        m_response = true;
                        break;
                    }
                    else if (input == CANCEL_REORG)
                    {
                        m_response = false;
                        break;
                    }
                    else
                    {
                        CommonServices.Output.AddErrorLine(string.Format("Invalid ReorganizeCommand Response '{0}'", input));
                    }
                }
                catch { }
            }
        }

        #region IContinueHandler Members

        public void Continue()
        {
        }

        #endregion
    }
}
