// Stand-in for Microsoft.Practices.EnterpriseLibrary.ExceptionHandling and .Logging: handler
// types and a log writer, as the project calls them.
using System;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public interface IExceptionHandler
    {
        Exception HandleException(Exception exception, Guid handlingInstanceId);
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration
{
    /// <summary>Configuration data of a custom exception handler.</summary>
    public class CustomHandlerData
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging.Configuration
{
    /// <summary>Configuration data of a logging exception handler.</summary>
    public class LoggingExceptionHandlerData
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    /// <summary>Writes log entries to the trace listeners.</summary>
    public class LogWriter
    {
        public void Write(string message, string category, int priority, int eventId, TraceEventType severity, string title)
        {
            Trace.WriteLine(string.Format("[{0}] {1} {2}: {3}", severity, title, eventId, message), category);
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging
{
    using Microsoft.Practices.EnterpriseLibrary.Logging;

    /// <summary>Logs the exception through a log writer and hands it on unchanged.</summary>
    public class LoggingExceptionHandler : IExceptionHandler
    {
        private readonly string m_LogCategory;
        private readonly int m_EventId;
        private readonly TraceEventType m_Severity;
        private readonly string m_Title;
        private readonly int m_Priority;
        private readonly LogWriter m_Writer;

        public LoggingExceptionHandler(string logCategory, int eventId, TraceEventType severity, string title, int priority, Type formatterType, LogWriter writer)
        {
            m_LogCategory = logCategory;
            m_EventId = eventId;
            m_Severity = severity;
            m_Title = title;
            m_Priority = priority;
            m_Writer = writer ?? new LogWriter();
        }

        public virtual Exception HandleException(Exception exception, Guid handlingInstanceId)
        {
            m_Writer.Write(string.Format("HandlingInstanceID: {0}{1}{2}", handlingInstanceId, Environment.NewLine, exception), m_LogCategory, m_Priority, m_EventId, m_Severity, m_Title);
            return exception;
        }
    }
}
