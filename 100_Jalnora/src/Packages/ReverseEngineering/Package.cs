using System;
using System.Runtime.InteropServices;

using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Packages.ReverseEngineering
{
    /// <summary>
    /// Represents Package.
    /// </summary>
    [Guid("861EF161-631E-48c0-B1A4-064318B9C5C5")]
    public class Package : AbstractPackageUI
    {

        /// <summary>
        /// Initializes the specified services.
        /// </summary>
        /// <param name="services">The services.</param>
        public override void Initialize(IGxServiceProvider services)
        {
            base.Initialize(services);
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        #region IGxPackage Members

        public override string Name
        {
            get
            {
                return "ReverseEngineering";
            }
        }
        #endregion

        /// <summary>
        /// Determines (by using ref struct CommandStatus) if shortcut is enabled/disabled or activated
        /// according to the KB state.
        /// </summary>
        /// <param name="cmdKey">The command key.</param>
        /// <param name="commandData">The command data.</param>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
        {
            // The command name must match exactly; other commands fall through to the base
            // package.
            if (cmdKey.Name.Equals("ReverseEngineering"))
            {
                // The command is enabled only while the KB service exists and a knowledge base is
                // open, so Exec is reached only with a current KB.
                status.State = (UIServices.KB != null && UIServices.KB.CurrentKB != null) ? CommandState.Enabled : CommandState.Disabled;
                return true;
            }

            // Unhandled commands are passed on so the base class can decide their state.
            return base.QueryState(cmdKey, commandData, ref status);
        }

        /// <summary>
        /// Method that make the actions after <see cref="QueryState"/> is executed
        /// </summary>
        /// <param name="cmdKey">The command key.</param>
        /// <param name="commandData">The command data.</param>
        /// <returns></returns>
        public override bool Exec(CommandKey cmdKey, CommandData commandData)
        {
            if (cmdKey.Name.Equals("ReverseEngineering"))
            {
                // Returning true marks the command as handled here so no other handler runs it.
                ReverseEngineeringManager.Instance.ShowToolWindow();
                return true;
            }

            return base.Exec(cmdKey, commandData);
        }
    }
}
