/*
 * Exception type that carries a message plus the exception that caused it.
 */
using System;

namespace NormeTra.Exceptions
{
    class StartGXserverException : Exception
    {
        /// <summary>
        /// Passes both arguments to the base Exception, so the cause stays in InnerException.
        /// </summary>
        public StartGXserverException(string message, Exception inner) : base(message, inner)
        {

        }
    }
}
