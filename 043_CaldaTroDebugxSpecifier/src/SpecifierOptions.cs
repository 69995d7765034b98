/*
 * Holds the switches that Specifier.Specify reads for each file: whether to back up, whether to
 * add debug specification, the extra output suffix, and the mode that picks the debug or profiling
 * message. Each static preset builds a new instance, so callers may change the result without
 * affecting other callers.
 */
using System;
using Jalnora.Debugx.Common;

namespace CaldaTro.Debugx.Specifier
{
    public class SpecifierOptions
    {
        /// <summary>
        /// Exposed as DebugRules; true unless a NoRules preset turns it off.
        /// </summary>
        private bool m_pathRules = true;
        private string m_outputPrefix = String.Empty;
        private bool m_addDebugInfo = true;
        /// <summary>
        /// False by default, so only the Test presets make Specify create .bak and suffixed copies.
        /// </summary>
        private bool m_createBackup;
        /// <summary>
        /// Defaults to Debug, the first enum value.
        /// </summary>
        private SpecifierMode m_mode;
        /// <summary>
        /// Read from the session once, when each instance is constructed.
        /// </summary>
        private int m_dgxPort = Session.Instance.TcpPort;

        public SpecifierMode Mode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }

        public int TcpPort
        {
            get { return m_dgxPort; }
            set { m_dgxPort = value; }
        }

        public bool AddDebugInfo
        {
            get { return m_addDebugInfo; }
            set { m_addDebugInfo = value; }
        }

        public bool CreateBackup
        {
            get { return m_createBackup; }
            set { m_createBackup = value; }
        }

        public string OutputPrefix
        {
            get { return m_outputPrefix; }
            set { m_outputPrefix = value; }
        }

        public bool DebugRules
        {
            get { return m_pathRules; }
            set { m_pathRules = value; }
        }

        /// <summary>
        /// Full is the preset Specifier.Specify(obj) uses: debug info and rules on, no backup,
        /// Debug mode.
        /// </summary>
        public static SpecifierOptions Full
        {
            get
            {
                return new SpecifierOptions();
            }
        }

        public static SpecifierOptions NoRules
        {
            get
            {
                SpecifierOptions options = new SpecifierOptions();
                options.DebugRules = false;

                return options;
            }
        }

        public static SpecifierOptions Test
        {
            get
            {
                SpecifierOptions options = new SpecifierOptions();
                // AddDebugInfo is already true by default, so this line keeps the value it had.
                options.AddDebugInfo = true;
                options.CreateBackup = true;
                options.OutputPrefix = ".dgx";

                return options;
            }
        }

        public static SpecifierOptions TestCoverage
        {
            get
            {
                // Starts from TestNoRules, so coverage runs also back up files and write the
                // ".dgx" copy, with rules off.
                SpecifierOptions options = TestNoRules;
                options.Mode = SpecifierMode.Coverage;
                return options;
            }
        }

        public static SpecifierOptions TestNoRules
        {
            get
            {
                SpecifierOptions options = new SpecifierOptions();
                options.AddDebugInfo = true;
                options.CreateBackup = true;
                options.OutputPrefix = ".dgx";
                options.DebugRules = false;
                return options;
            }
        }
    }

    public enum SpecifierMode
    {
        Debug,
        Coverage,
        Performance,
        /// <summary>
        /// Debug, as the debug specifier names the plain (not profiling) mode.
        /// </summary>
        Regular = Debug
    }
}
