/*
 * MSBuild task that closes an opened knowledge base and drops it from the opened set shared
 * through the task base class. When no Directory is given it defaults to the most recently opened
 * one. The work runs under the shared lock so other tasks touching the same opened set are
 * serialized, and any exception is logged and turned into a false result.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Associated;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using Jalnora.Udm.Framework;
using System;
using Jalnora.Common.Services;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
    public class CloseKnowledgeBase : JalnoraTask
    {
        private string directory;

        #region Properties

        public string Directory
        {
            get { return directory; }
            // The path is resolved on assignment, so the lookup in the opened set uses the
            // resolved form.
            set { directory = ResolveFilePath(value); }
        }

        #endregion Properties

        #region Methods

        #region ITask Members

        public override bool Execute()
        {
            bool success = true;
            try
            {
                lock (m_lockObject)
                {
                    OutputSubscribe();

                    CommonServices.Output.StartSection("Close Knowledge Base Task", "Close Knowledge Base Task");

                    // An empty Directory falls back to the location of the last opened knowledge
                    // base.
                    if (string.IsNullOrEmpty(directory))
                    {
                        directory = LastOpenedKB.Location;
                    }

                    // Clears the last-opened reference when it points at the folder being closed,
                    // so later tasks do not pick up a closed knowledge base.
                    if (LastOpenedKB != null && LastOpenedKB.Location == directory)
                    {
                        LastOpenedKB = null;
                    }

                    KnowledgeBase toClose = null;

                    // A folder that is not in the opened set is simply skipped, and the task still
                    // reports success.
                    if (OpenedKBs.TryGetValue(directory, out toClose))
                    {
                        toClose.Close();
                        OpenedKBs.Remove(directory);
                    }
                }
            }
            catch (System.Exception ex)
            {
                CommonServices.Output.AddErrorLine(ex.Message);
                success = false;
            }
            finally
            {
                CommonServices.Output.EndSection("Close Knowledge Base Task", "Close Knowledge Base Task", success);
                OutputUnsubscribe();
            }

            return success;
        }

        #endregion ITask Members

        #endregion Methods
    }
}
