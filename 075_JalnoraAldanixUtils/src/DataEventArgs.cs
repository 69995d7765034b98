/*
 * Event arguments that carry one read-only string fixed at construction. They can only be created
 * inside this assembly, and the parameterless constructor leaves Data null.
 */
namespace Jalnora.Aldanix.Utils
{
    using System;

    public class DataEventArgs : EventArgs
    {
        private readonly string m_Data;

        internal DataEventArgs()
        {
        }

        internal DataEventArgs(string data)
        {
            m_Data = data;
        }

        public String Data
        {
            get
            {
                return m_Data;
            }
        }
    }
}
