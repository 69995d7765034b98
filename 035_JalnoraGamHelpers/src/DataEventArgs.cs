using System;


namespace Jalnora.Gam.Helpers
{
    /// <summary>
    /// Carries a single string. The parameterless constructor leaves Data null.
    /// </summary>
    public class DataEventArgs : EventArgs
    {
        private readonly string m_Data;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataEventArgs()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="data"></param>
        public DataEventArgs(string data)
        {
            m_Data = data;
        }

        /// <summary>
        /// Gets a string that contains the data associated with the Event.
        /// </summary>
        public string Data
        {
            get
            {
                return m_Data;
            }
        }
    }
}
