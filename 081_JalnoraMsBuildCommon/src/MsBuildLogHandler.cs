/*
 * Exception handler that logs through an Enterprise Library LogWriter, adding nothing to the base
 * handler's behaviour. The attribute binds it to the stock logging handler's configuration data,
 * so it can be set up in configuration the same way.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Diagnostics;

namespace Jalnora.MsBuild.Common
{
    [ConfigurationElementType(typeof(LoggingExceptionHandlerData))]
    public class MsBuildLogHandler : LoggingExceptionHandler
    {
        public MsBuildLogHandler(string logCategory, int eventId, TraceEventType severity, string title, int priority, Type formatterType, LogWriter writer)
            : base(logCategory, eventId, severity, title, priority, formatterType, writer)
        {
        }

        public override Exception HandleException(Exception exception, Guid handlingInstanceId)
        {
            return base.HandleException(exception, handlingInstanceId);
        }
    }
}
