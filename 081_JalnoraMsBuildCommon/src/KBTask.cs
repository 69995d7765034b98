/*
 * Template for tasks that need an open knowledge base. The sealed Execute subscribes output, fails
 * with an error when no KB is available, and runs ExecuteTask inside an output section. An
 * exception from ExecuteTask becomes an error line and a false result. Once OutputSubscribe has
 * returned, the output is unsubscribed on every exit path.
 */
using System;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.MsBuild.Common.Resources;

namespace Jalnora.MsBuild.Common
{
    public abstract class KBTask : JalnoraTask
    {
        protected abstract String Name { get; }

        protected abstract Boolean ExecuteTask();

        public override sealed bool Execute()
        {
            OutputSubscribe();
            try
            {
                if (KB == null)
                {
                    CommonServices.Output.AddErrorLine(
                        Messages.NoCurrentKnowledgeBase);
                    return false;
                }

                bool success = true;

                // The section id is the concrete class name, while the shown title comes from
                // Name.
                string sectionId = this.GetType().Name;
                CommonServices.Output.StartSection(sectionId, this.Name);
                try
                {
                    success = ExecuteTask();
                }
                catch (Exception e)
                {
                    CommonServices.Output.AddErrorLine(e);
                    success = false;
                }
                finally
                {
                    // In finally, so the section is closed with the right flag even after an
                    // exception.
                    CommonServices.Output.EndSection(sectionId, success);
                }
                return success;
            }
            finally
            {
                // Also runs on the early return when no KB is available, so the pushed target is
                // popped.
                OutputUnsubscribe();
            }
        }
    }
}
