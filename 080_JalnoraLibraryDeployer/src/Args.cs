// The library deployer's event arguments, written from its callers; the process deployer (068) holds the same
// classes over its own configuration.
using System;

namespace Jalnora.LibraryDeployer
{
    /// <summary>
    /// One progress line for the OutputLine event. The two-argument constructors default Success to
    /// true.
    /// </summary>
    public class LineEventArgs : EventArgs
    {
        LineEventType m_Type;
        string m_Line;
        bool m_Success;

        public LineEventArgs()
        { }

        public LineEventArgs(string line)
            : this(LineEventType.Info, line, true)
        { }

        public LineEventArgs(LineEventType type, string line)
            : this(type, line, true)
        { }

        public LineEventArgs(LineEventType type, string line, bool success)
        {
            m_Type = type;
            m_Line = line;
            m_Success = success;
        }

        public LineEventType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public string Line
        {
            get { return m_Line; }
            set { m_Line = value; }
        }

        public bool Success
        {
            get { return m_Success; }
            set { m_Success = value; }
        }
    }

    /// <summary>
    /// Raised before creating or upgrading tables. Setting Cancel to true stops the reorganization
    /// and makes the deploy fail. CreateTables tells a fresh create apart from an upgrade.
    /// </summary>
    public class ReorganizationCancelEventArgs : EventArgs
    {
        private DeployConfig m_Config;
        private bool m_CreateTables;
        private bool m_Cancel;

        public ReorganizationCancelEventArgs(bool createTables, DeployConfig config)
        {
            m_CreateTables = createTables;
            m_Config = config;
        }

        public bool CreateTables
        {
            get { return m_CreateTables; }
        }

        public bool Cancel
        {
            get { return m_Cancel; }
            set { m_Cancel = value; }
        }

        public DeployConfig Config
        {
            get { return m_Config; }        
        }

        /// <summary>
        /// The library version the database holds before the reorganization.
        /// </summary>
        public string DBVersion
        {
            get { return m_Config.CurrentLibraryVersion; }
        }
    }

    /// <summary>
    /// Raised when the installed version cannot be read from the database.
    /// </summary>
    public class ErrorContinueEventArgs : EventArgs
    {
    }
}
