using System.Threading;

namespace Jalnora.Common.Helpers.Threading
{
    /// <summary>
    /// One T per thread and per storage, made on the thread's first read.
    /// </summary>
    public class ThreadStorage<T> where T : class, new()
    {
        private readonly ThreadLocal<T> m_Values = new ThreadLocal<T>(() => new T());

        public T Current
        {
            get { return m_Values.Value; }
            set { m_Values.Value = value; }
        }
    }
}
