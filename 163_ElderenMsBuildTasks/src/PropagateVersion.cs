/*
 * Calls PropagateVersion on the knowledge manager for the version named by ToVersionName, with
 * File and ChangeDefenderOptions built from the freeze name and description, inside a named output
 * section. Returns false when KB is null or the call throws.
 */
using System;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;

namespace Elderen.MsBuild.Tasks
{
    public class PropagateVersion : ChangeDefenderTask
    {
        private const string c_Output = "Propagate Version Task";
        private const string c_Section = "Propagate Version";

        public override bool Execute()
        {
            bool result = false;
            if (KB != null)
            {
                OutputSubscribe();
                try
                {
                    CommonServices.Output.StartSection(c_Output, c_Section);
                    CommonServices.Output.SelectOutput(c_Output);

                    KBVersion toVersion = GetVersion(ToVersionName);
                    ChangeDefenderOptions options = new ChangeDefenderOptions(FreezeName, FreezeDescription);

                    result = BLServices.KnowledgeManager.PropagateVersion(toVersion, File, options);
                }
                catch (Exception ex)
                {
                    // No reset is needed here: result is assigned only from the call's return
                    // value, so an exception leaves it false.
                    CommonServices.Output.AddErrorLine(ex.Message);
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
