/*
 * MSBuild task that stores a user name and password through the credentials manager under a target
 * name, optionally persisted, and reports whether the store succeeded.
 */
using System;
using Jalnora.MsBuild.Common;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.Common.Services;
using Microsoft.Build.Framework;
using Elderen.MsBuild.Tasks.Resources;
using Jalnora.Common.Security;


namespace Elderen.MsBuild.Tasks
{
    public class SetCredential : JalnoraTask
    {
        private readonly string SET_CREDENTIAL_TASK_ID = "SetCredentialTask";

        #region Properties
        [Required]
        public string UserName { get; set; }

        [Required]
        public string UserPassword { get; set; }

        public string Target { get; set; }

        public bool Persist { get; set; }

        #endregion Properties

        #region Methods

        #region ITask Members

        public override bool Execute()
        {
            bool success = true;
            OutputSubscribe();
            try
            {
                CommonServices.Output.StartSection(SET_CREDENTIAL_TASK_ID, Messages.SetCredentialTask);

                string target = Target;
                // An empty or missing Target falls back to the manager's default target constant.
                if (string.IsNullOrEmpty(target))
                {
                    target = CredentialsManager.GXTECHNICAL_CREDENTIAL_TARGET;
                }

                // The password is passed as a secure string through ToSecure, and Persist is
                // passed through unchanged. The manager's boolean result becomes the task result.
                success = CredentialsManager.SaveCredential(target, UserName, UserPassword.ToSecure(), Persist);
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from the save, is logged and turns the result
                // false.
                CommonServices.Output.AddErrorLine(ex.Message);
                success = false;
            }
            finally
            {
                CommonServices.Output.EndSection(SET_CREDENTIAL_TASK_ID, Messages.SetCredentialTask, success);
                OutputUnsubscribe();
            }
            return success;
        }

        #endregion ITask Members

        #endregion Methods
    }
}
