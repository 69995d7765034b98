/*
 * Runs the GAM interop initialization procedure with no arguments, choosing the Java or .NET one
 * by workflow environment type. On success it stores the current UTC time on the target model
 * under LAST_INITIALIZE_GAM_PROPERTY. GetExecutionRequired reads that same property at the same
 * version level, which links the two methods, and it also requires integrated security. Errors are
 * reported and logged, and the section ends with the procedure's result.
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
    internal class InitializeGamCommand : GamInteropBaseCommand
    {
        /// <summary>
        /// The load in GetExecutionRequired and the save in InternalDo must use the same property
        /// number and version level to refer to the same stored date.
        /// </summary>
        private const int LAST_INITIALIZE_GAM_PROPERTY = 10304;
        private const int VERSION_LEVEL_LOCAL = 1;

        public InitializeGamCommand(KBModel targetModel, PlatformDescriptor descriptor)
            : base(targetModel, descriptor)
        {
        }

        protected override bool GetExecutionRequired()
        {
            DateTime dtLastExec;
            // TargetModel is cast to Entity to reach its version-independent date storage; only
            // the returned flag is used, not the out date.
            return DesignModel.GetPropertyValue<bool>("EnableIntegratedSecurity")
                && !((Jalnora.Udm.Framework.Entity)this.TargetModel).LoadVersionIndependentDate(LAST_INITIALIZE_GAM_PROPERTY, VERSION_LEVEL_LOCAL, out dtLastExec);
        }

        protected override bool InternalDo()
        {
            bool result = false;
            CommonServices.Output.StartSection(Messages.InitializeGam, Messages.InitializeGam);
            try
            {
                // For environment types other than these four, result stays false and no date is
                // saved.
                switch (KBModelHelper.GetWorkflowEnvironmentType(TargetModel))
                {
                    case GeneratorType.JavaWin:
                    case GeneratorType.JavaWeb:
                        result = ExecGamInteropProcJava("com.pelnodor.apwfinitializegam", new string[] { });
                        break;
                    case GeneratorType.CSharpWeb:
                    case GeneratorType.NetCore:
                        result = ExecGamInteropProcNet("apwfinitializegam.exe", new string[] { });
                        break;
                }

                // A failed run stores no date, so the state read by GetExecutionRequired does not
                // change.
                if (result)
                {
                    ((Jalnora.Udm.Framework.Entity)this.TargetModel).SaveVersionIndependentDate(LAST_INITIALIZE_GAM_PROPERTY, VERSION_LEVEL_LOCAL, DateTime.Now.ToUniversalTime());
                }
            }
            catch (Exception ex)
            {
                result = false;
                OutputTarget.AddErrorLine(Messages.UnexpectedError);
                OutputTarget.AddErrorLine(ex);
                ExceptionManager.LogException(ex);
            }
            CommonServices.Output.EndSection(Messages.InitializeGam, Messages.InitializeGam, result);
            return result;
        }
    }
}
