/*
 * An application exception that carries only a message string.
 */
using System;

namespace Jalnora.Common.Helpers.SharedMemory
{
    public class SharedMemoryException : System.ApplicationException
    {
        public SharedMemoryException(string msg) : base(msg) { }
    }
}
