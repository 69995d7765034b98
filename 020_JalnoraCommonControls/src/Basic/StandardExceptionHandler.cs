using System;
using System.Collections.Specialized;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;

namespace Jalnora.Common.Controls.Basic
{
    /// <summary>
    /// Handles the exception by prompting the user with a message box
    /// </summary>
    [ConfigurationElementType(typeof(CustomHandlerData))]
    public class StandardExceptionHandler : IExceptionHandler
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public StandardExceptionHandler()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        public StandardExceptionHandler(NameValueCollection ignore)
        { }

        /// <summary>
        /// Prompts the user with <see cref="StandardMessageBox"/>
        /// </summary>
        public Exception HandleException(Exception exception, Guid handlingInstanceId)
        {
            // Runs inside the configured policy and shows the message box before the policy
            // continues.
            StandardMessageBox.Handle(exception);
            // The same exception is returned, so any rethrow the policy performs carries the
            // original.
            return exception;
        }
    }
}
