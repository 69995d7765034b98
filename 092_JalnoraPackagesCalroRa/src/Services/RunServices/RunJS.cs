/*
 * Runner for JavaScript output that skips both reorganization and compilation but reports success
 * for each.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Services;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Helpers;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public class RunJS : CaldaTro.Common.Run.RunBase
    {
        public RunJS(GxEnvironment environment)
            : base(environment)
        {
        }
        public override Boolean Reorganize(KBModel model, ReorganizeOptions options)
        {
            // Opens and closes the Reorganization section around a single note, so the output
            // shows that the step was skipped, and returns true so callers carry on.
            CommonServices.Output.StartSection("Reorganization", Messages.Reorganization);
            CommonServices.Output.AddLine("Reorganization is not executed for JavaScript");
            CommonServices.Output.EndSection("Reorganization", Messages.Reorganization, true);
            return true;
        }

        public override Boolean Compile(KBModel model, EntityKey objKey)
        {
            // Compilation does nothing and reports success.
            return true;
        }
    }
}
