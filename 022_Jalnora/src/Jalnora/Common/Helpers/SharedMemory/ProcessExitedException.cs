namespace Jalnora.Common.Helpers.SharedMemory
{
    /// <summary>
    /// Thrown by a queue receive when the process (or thread) on the other side has ended.
    /// </summary>
    public class ProcessExitedException : SharedMemoryException
    {
        public ProcessExitedException(string msg) : base(msg) { }
    }
}
