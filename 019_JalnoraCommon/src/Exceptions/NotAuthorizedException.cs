/*
 * A GxException for credentials the service refused, thrown either with a fixed default message or
 * with one the caller supplies.
 */
using System;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Common.Exceptions
{
    /// <summary>
    /// The service refused the user's credentials.
    /// </summary>
    [Serializable]
    public class NotAuthorizedException : GxException
    {
        public NotAuthorizedException()
            : base("The user is not authorized.")
        {
        }

        /// <summary>
        /// The caller's text is passed to GxException unchanged as the message.
        /// </summary>
        public NotAuthorizedException(string message)
            : base(message)
        {
        }
    }
}
