/*
 * Merges changes between two versions of the knowledge base, choosing their common ancestor from
 * how the two versions are related. The source version is the template whose changes are applied;
 * the target is the version that receives them. The merge itself is delegated to the merge service
 * together with the SinceDate option. The section and a selected output are opened first and
 * closed in reverse order in the finally block.
 */
using System;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

using Jalnora.Common.Helpers.Errors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.MsBuild.Common;

using Jalnora.Architecture.BL.Framework.Services;

namespace Elderen.MsBuild.Tasks
{
    public class MergeVersions : JalnoraTask
    {
        private const string OUTPUT = "Merge Versions Task";
        private const string SECTION = "Merge Versions";

        #region Run the task
        public override bool Execute()
        {
            // Stays false when KB is null or an exception is thrown, so only the merge result can
            // make the task succeed.
            bool success = false;
            OutputSubscribe();
            try
            {
                CommonServices.Output.StartSection(OUTPUT, SECTION);
                CommonServices.Output.SelectOutput(OUTPUT);
                if (KB != null)
                {
                    KBVersion templateVersion = ChangeDefenderTask.GetVersion(KB, this.SourceVersion);
                    KBVersion lastVersion = ChangeDefenderTask.GetVersion(KB, this.TargetVersion);
                    // When the target's grandparent is the source, the target's parent is the
                    // base. For source S, S→P→T gives base P; for a trunk target or any other
                    // layout, the base is the source's parent.
                    KBVersion commonVersion = lastVersion.IsTrunk || lastVersion.Parent.Parent != templateVersion ? templateVersion.Parent : lastVersion.Parent;
                    MergeVersionOptions mergeOptions = new MergeVersionOptions()
                    {
                          SinceDate = SinceDate,
                    };
                    success = BLServices.Merge.MergeVersions(commonVersion, lastVersion, templateVersion, mergeOptions);
                }
            }
            catch (Exception e)
            {
                CommonServices.Output.AddErrorLine(e.Message);
            }
            finally
            {
                CommonServices.Output.EndSection(OUTPUT, SECTION, success);
                CommonServices.Output.UnselectOutput(OUTPUT);
                OutputUnsubscribe();
            }
            return success;
        }

        [Required]
        public string SourceVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Not marked required and passed as is to the version lookup.
        /// </summary>
        public string TargetVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Left unset it stays at DateTime.MinValue.
        /// </summary>
        public DateTime SinceDate
        {
            get;
            set;
        }

        #endregion

    }
}
