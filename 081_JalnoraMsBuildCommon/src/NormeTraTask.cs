/*
 * Base for tasks that work with a team server: it takes server credentials and a version name,
 * reports an exception chain as error lines and checks that the client service exists.
 */
using System;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;

namespace Jalnora.MsBuild.Common
{
    public abstract class NormeTraTask : JalnoraTask
    {
        public string ServerUserName { get; set; }
        public string ServerPassword { get; set; }
        public string VersionName { get; set; }

        /// <summary>
        /// Inner messages come first, then the outer one: for A wrapping B wrapping C, the lines
        /// are B, C, A. A failure while writing is logged rather than thrown.
        /// </summary>
        protected void ShowException(Exception ex)
        {
            try
            {
                Exception innerEx = ex.InnerException;
                while (innerEx != null)
                {
                    CommonServices.Output.AddErrorLine(innerEx.Message);
                    innerEx = innerEx.InnerException;
                }
                CommonServices.Output.AddErrorLine(ex.Message);
            }
            catch (Exception msgEx)
            {
                ExceptionManager.LogException(msgEx);
            }
        }

        /// <summary>
        /// Throws a plain Exception, so callers should check before starting server work.
        /// </summary>
        protected void CheckServiceAvailability()
        {
            if (!BLServices.IsTeamDevClientAvailable)
                throw new Exception("TeamDevClientService not available");
        }
    }
}
