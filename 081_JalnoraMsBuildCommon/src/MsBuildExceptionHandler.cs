/*
 * Enterprise Library exception handler that writes an exception's message and stack trace as error
 * lines to CommonServices.Output, then returns the same exception unchanged.
 */
using System;
using System.Collections.Specialized;
using Jalnora.Architecture.Common.Services;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;

namespace Jalnora.MsBuild.Common
{
    [ConfigurationElementType(typeof(CustomHandlerData))]
    public class MsBuildExceptionHandler : IExceptionHandler
    {
        /// <summary>
        /// Custom-handler configuration constructs handlers with this collection; its entries are
        /// never read.
        /// </summary>
        public MsBuildExceptionHandler(NameValueCollection ignore)
        {
        } 
        
        public MsBuildExceptionHandler()
        {          
        }
        
        public Exception HandleException(Exception exception, Guid handlingInstanceId)
        {
            CommonServices.Output.AddErrorLine(exception.Message);
            CommonServices.Output.AddErrorLine(exception.StackTrace);

            // Returning the input passes it on unwrapped to later handlers.
            return exception;
        }
    }
}
