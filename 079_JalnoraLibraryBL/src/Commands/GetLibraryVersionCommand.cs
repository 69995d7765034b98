/*
 * Reuses the DeployLibraryCommand setup to ask the deployer, under a "GetLibraryVersion" KB state
 * lock, for its reorganization version. The answer is stored in
 * Configuration.CurrentLibraryVersion.
 */
using System;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework.Multiuser;

using Jalnora.LibraryDeployer;

namespace Jalnora.Library.BL.Commands
{
    public class GetLibraryVersionCommand : DeployLibraryCommand
    {
        /// <summary>
        /// These static fields hide the base ones, so this class acquires and releases the state
        /// with its own Guid.
        /// </summary>
        private static Guid s_DeployLockId = Guid.NewGuid();
        private static string s_DeployLockName = "GetLibraryVersion";

        public GetLibraryVersionCommand(string libraryId, KBModel targetModel, PlatformDescriptor descriptor, DeployConfig configuration) :
            base(libraryId, targetModel, descriptor, configuration)
        { }

        protected override bool InternalDo()
        {
            bool success = false;

            try
            {
                KBStateManager.AcquireState(s_DeployLockName, TargetModel, s_DeployLockId);

                PlatformSpecificDeployer d = DeployerFactory.GetDeployer(Generator, DBMS, DBMSVersion);
                d.OutputLine += new LineEvent(deployer_OutputLine);
                Configuration.CurrentLibraryVersion = d.GetReorganizationVersion(Configuration);
                // Success is true whenever GetReorganizationVersion returns without throwing. An
                // exception still runs the finally block and then reaches BaseBuildCommand.Do.
                success = true;
            }
            finally
            {
                KBStateManager.ReleaseState(s_DeployLockName, TargetModel, s_DeployLockId);
            }

            return success;
        }
    }
}
