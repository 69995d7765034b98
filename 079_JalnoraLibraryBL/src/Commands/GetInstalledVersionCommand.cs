/*
 * Reuses the DeployLibraryCommand setup to read, under a "GetLibraryVersion" KB state lock, the
 * library version the deployer reports from the database. The version is stored in
 * Configuration.CurrentLibraryVersion, and Do's result is GetVersionFromDb's return value.
 */
using System;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework.Multiuser;
using Jalnora.LibraryDeployer;

namespace Jalnora.Library.BL.Commands
{
    public class GetInstalledVersionCommand : DeployLibraryCommand
    {
        /// <summary>
        /// These static fields hide the base ones, so this class uses its own Guid in AcquireState
        /// and ReleaseState.
        /// </summary>
        private static Guid s_DeployLockId = Guid.NewGuid();
        private static string s_DeployLockName = "GetLibraryVersion";

        public GetInstalledVersionCommand(string libraryId, KBModel targetModel, PlatformDescriptor descriptor, DeployConfig configuration) :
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
                string currentLibraryVersion;
                success = d.GetVersionFromDb(Configuration, out currentLibraryVersion);
                // The value is copied even when GetVersionFromDb returns false, so
                // CurrentLibraryVersion holds whatever came back through the out parameter.
                Configuration.CurrentLibraryVersion = currentLibraryVersion;
            }
            finally
            {
                KBStateManager.ReleaseState(s_DeployLockName, TargetModel, s_DeployLockId);
            }

            return success;
        }
    }
}
