/*
 * Runs the change propagation of the knowledge manager from SinceVersionName up to ToVersionName
 * within a named output section. Both versions are resolved through GetVersion, and the freeze
 * name and description go into ChangeDefenderOptions. Any exception becomes an error line and a
 * false result, and with KB null the task returns false without doing anything.
 */
using System;

using Microsoft.Build.Framework;

using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;

using Jalnora.Architecture.BL.Framework.Services;

namespace Elderen.MsBuild.Tasks
{
    public class PropagateChanges : ChangeDefenderTask
    {
        private const string c_Output = "Propagate Changes Task";
        private const string c_Section = "Propagate Changes";

        [Required]
        public string SinceVersionName { get; set; }

        public override bool Execute()
        {
            bool result = false;
            if (KB != null)
            {
                OutputSubscribe();
                try
                {
                    CommonServices.Output.StartSection(c_Output, c_Section);
                    // In the finally block the section is ended before this output is unselected,
                    // and only then is output unsubscribed.
                    CommonServices.Output.SelectOutput(c_Output);

                    KBVersion toVersion = GetVersion(ToVersionName);
                    KBVersion sinceVersion = GetVersion(SinceVersionName);
                    ChangeDefenderOptions options = new ChangeDefenderOptions(FreezeName, FreezeDescription);

                    result = BLServices.KnowledgeManager.PropagateChanges(toVersion, sinceVersion, File, options);
                }
                catch (Exception ex)
                {
                    CommonServices.Output.AddErrorLine(ex.Message);
                    result = false;
                }
                finally
                {
                    CommonServices.Output.EndSection(c_Output, c_Section, result);
                    CommonServices.Output.UnselectOutput(c_Output);
                    OutputUnsubscribe();
                }
            }
            return result;
        }
    }
}
