/*
 * Runs the GAM interop user-migration procedure, choosing the Java or .NET one by workflow
 * environment type and passing "1" as its single argument. On success it records the current UTC
 * time on the target model under LAST_MIGRATE_USERS_TO_GAM_PROPERTY. GetExecutionRequired checks
 * that same property and level, together with integrated security, to decide whether the command
 * runs. Exceptions are reported and logged, and the section closes with the procedure's result.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Exceptions;
using CaldaTro.Common.Entities;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Services;

namespace Jalnora.Aldanix.BL.Build
{
    internal class MigrateUsersToGamCommand : GamInteropBaseCommand
    {
        /// <summary>
        /// This property number and level must match between the load in GetExecutionRequired and
        /// the save in InternalDo.
        /// </summary>
        private const int LAST_MIGRATE_USERS_TO_GAM_PROPERTY = 10302;
        private const int VERSION_LEVEL_LOCAL = 1;

        public MigrateUsersToGamCommand(KBModel targetModel, PlatformDescriptor descriptor)
            : base(targetModel, descriptor)
        {
        }

        protected override bool GetExecutionRequired()
        {
            DateTime dtLastExec;
            // The cast to Entity exposes the version-independent date storage; only the returned
            // flag is used, not the out date.
            return DesignModel.GetPropertyValue<bool>("EnableIntegratedSecurity")
                && !((Jalnora.Udm.Framework.Entity)this.TargetModel).LoadVersionIndependentDate(LAST_MIGRATE_USERS_TO_GAM_PROPERTY, VERSION_LEVEL_LOCAL, out dtLastExec);
        }

        protected override bool InternalDo()
        {
            bool result = false;
            CommonServices.Output.StartSection(Messages.MigrateUsersToGam, Messages.MigrateUsersToGam);
            try
            {
                // Only these four environment types run a procedure; for any other type result
                // stays false.
                switch (KBModelHelper.GetWorkflowEnvironmentType(TargetModel))
                {
                    case GeneratorType.JavaWin:
                    case GeneratorType.JavaWeb:
                        // Both the Java and the .NET variant receive the same single argument "1".
                        result = ExecGamInteropProcJava("com.pelnodor.apwfmigrateuserstogam", new string[] { "1" });
                        break;
                    case GeneratorType.CSharpWeb:
                    case GeneratorType.NetCore:
                        result = ExecGamInteropProcNet("apwfmigrateuserstogam.exe", new string[] { "1" });
                        break;
                }

                // The date is saved only after success, so a failed migration leaves the stored
                // state unchanged.
                if (result)
                {
                    ((Jalnora.Udm.Framework.Entity)this.TargetModel).SaveVersionIndependentDate(LAST_MIGRATE_USERS_TO_GAM_PROPERTY, VERSION_LEVEL_LOCAL, DateTime.Now.ToUniversalTime());
                }
            }
            catch (Exception ex)
            {
                result = false;
                OutputTarget.AddErrorLine(Messages.UnexpectedError);
                OutputTarget.AddErrorLine(ex);
                ExceptionManager.LogException(ex);
            }
            CommonServices.Output.EndSection(Messages.MigrateUsersToGam, Messages.MigrateUsersToGam, result);
            return result;
        }
    }
}
