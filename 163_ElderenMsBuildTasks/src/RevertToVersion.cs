/*
 * Reverts the knowledge base to the version named by VersionName, passing the found version and
 * the design model's current version to the version helper. An unknown name writes an error line
 * and fails, and exceptions are reported the same way. The output section always closes with the
 * result.
 */
using System;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.MsBuild.Common;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
    public class RevertToVersion : JalnoraTask
    {
        [Required]
        public string VersionName
        {
            set;
            get;
        }

        public override bool Execute()
        {
            // Stays true when KB is null, so the task then succeeds without doing anything.
            bool result = true;

            if (this.KB != null)
            {
                OutputSubscribe();
                try
                {
                    CommonServices.Output.StartSection("Revert To Version", Messages.RevertToVersion);
                    KBVersion kbVersion = KBVersion.Get(this.KB, VersionName);

                    if (kbVersion != null)
                    {
                        KBVersion currentVersion = this.KB.DesignModel.KBVersion;
                        // Revert returns nothing that is checked; reaching the end without an
                        // exception counts as success.
                        KBVersionHelper.Revert(kbVersion, currentVersion);
                    }
                    else
                    {
                        CommonServices.Output.AddErrorLine(string.Format(Messages.Version_X_DoesNotExist, VersionName));
                        result = false;
                    }
                }
                catch (Exception ex)
                {
                    CommonServices.Output.AddErrorLine(ex.Message);
                    result = false;
                }
                finally
                {
                    CommonServices.Output.EndSection("Revert To Version", Messages.RevertToVersion, result);
                    OutputUnsubscribe();
                }
            }
            return result;
        }
    }
}
