/*
 * Runner for Objective-C output that changes only reorganization, which is skipped but reported as
 * successful.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public class RunObjectiveC : CaldaTro.Common.Run.RunBase
    {
        public RunObjectiveC(GxEnvironment environment)
            : base(environment)
        {
        }
        public override Boolean Reorganize(KBModel model, ReorganizeOptions options)
        {
            // Writes a one-line Reorganization section that explains the skip, then returns true
            // so the caller does not treat the step as a failure.
            CommonServices.Output.StartSection("Reorganization", Messages.Reorganization);
            CommonServices.Output.AddLine("Reorganization is not executed for Objective-C");
            CommonServices.Output.EndSection("Reorganization", Messages.Reorganization, true);
            return true;
        }
    }
}
