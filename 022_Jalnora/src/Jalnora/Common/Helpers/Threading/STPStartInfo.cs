namespace Jalnora.Common.Helpers.Threading
{
    /// <summary>
    /// The settings a SmartThreadPool starts with.
    /// </summary>
    public class STPStartInfo
    {
        public const int DefaultIdleTimeout = 60 * 1000;
        public const int DefaultMaxWorkerThreads = 25;
        public const int DefaultMinWorkerThreads = 0;

        public STPStartInfo()
        {
            IdleTimeout = DefaultIdleTimeout;
            MaxWorkerThreads = DefaultMaxWorkerThreads;
            MinWorkerThreads = DefaultMinWorkerThreads;
            CallToPostExecute = CallToPostExecute.Always;
        }

        /// <summary>Milliseconds an idle thread waits for work before it ends.</summary>
        public int IdleTimeout { get; set; }
        public int MaxWorkerThreads { get; set; }
        public int MinWorkerThreads { get; set; }
        /// <summary>When set, queued work waits for Start.</summary>
        public bool StartSuspended { get; set; }
        public CallToPostExecute CallToPostExecute { get; set; }
        public PostExecuteWorkItemCallback PostExecuteWorkItemCallback { get; set; }
    }
}
