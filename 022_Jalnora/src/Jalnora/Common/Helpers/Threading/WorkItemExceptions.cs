/*
 * Defines three exception types that differ only by type, so catch clauses can tell the cases
 * apart; each carries a message and an optional inner exception and derives from
 * ApplicationException.
 */
using System;
using System.Runtime.Serialization;

namespace Jalnora.Common.Helpers.Threading
{
    [Serializable]
    public sealed class WorkItemCancelException : ApplicationException
    {
        public WorkItemCancelException()
        {
        }


        public WorkItemCancelException(string message)
            : base(message)
        {
        }


        /// <summary>
        /// Keeps e as InnerException, so the triggering failure and its stack trace stay reachable.
        /// </summary>
        public WorkItemCancelException(string message, Exception e)
            : base(message, e)
        {
        }


        /// <summary>
        /// Lets the runtime rebuild the exception from SerializationInfo, as serializable exception
        /// types need; the base restores the message and inner exception.
        /// </summary>
        public WorkItemCancelException(
            SerializationInfo si,
            StreamingContext sc)
                : base(si, sc)
        {
        }
    }

    [Serializable]
    public sealed class WorkItemTimeoutException : ApplicationException
    {
        public WorkItemTimeoutException()
        {
        }


        public WorkItemTimeoutException(string message)
            : base(message)
        {
        }


        public WorkItemTimeoutException(string message, Exception e)
            : base(message, e)
        {
        }


        public WorkItemTimeoutException(
            SerializationInfo si,
            StreamingContext sc)
                : base(si, sc)
        {
        }
    }

    /// <summary>
    /// Like the other two, it derives from ApplicationException, so a single catch of that base
    /// catches all three.
    /// </summary>
    [Serializable]
    public sealed class WorkItemResultException : ApplicationException
    {
        public WorkItemResultException()
        {
        }


        public WorkItemResultException(string message)
            : base(message)
        {
        }


        public WorkItemResultException(string message, Exception e)
            : base(message, e)
        {
        }


        public WorkItemResultException(
            SerializationInfo si,
            StreamingContext sc)
                : base(si, sc)
        {
        }
    }
}
