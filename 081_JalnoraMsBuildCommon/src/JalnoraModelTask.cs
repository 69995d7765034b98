/*
 * Adds Model and EnvironmentName task parameters and resolves them to a KBModel. A nonzero Model
 * id wins over the environment name, and with neither set the design model environment's target
 * model is used. An error line is reported when nothing is found.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.MsBuild.Common.Resources;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.MsBuild.Common
{
    public abstract class JalnoraModelTask : JalnoraTask
    {
        public int Model { get; set; }
        public string EnvironmentName { get; set; }

        protected KBModel GetModel()
        {
            KBModel targetModel;
            if (Model != 0)
                targetModel = GetModel(Model);
            else if (!string.IsNullOrEmpty(EnvironmentName))
                targetModel = GetModel(EnvironmentName);
            else
                targetModel = KB.DesignModel.Environment.TargetModel;

            // When Model is 0 the environment message is used, including the case where no name
            // was given and the target model lookup came back null.
            if (targetModel == null)
            {
                if (Model == 0)
                    CommonServices.Output.AddErrorLine(
                        Messages.FormatEnvironment_X_DoesNotExist(EnvironmentName));
                else
                    CommonServices.Output.AddErrorLine(
                        Messages.FormatModelId_X_DoesNotExist(Model));
            }

            return targetModel;
        }
    }
}
