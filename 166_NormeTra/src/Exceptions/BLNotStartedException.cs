/*
 * Signals that the business layer did not start, carrying the connector's start error.
 */
using System;

namespace NormeTra.Exceptions
{
    class BLNotStartedException : Exception
    {
        public BLNotStartedException(string message)
            : base(message)
        {
        }
    }
}
