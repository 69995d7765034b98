/*
 * Serializable pairing of a Process with a list of sub-process name strings exposed as
 * UsedSubPRocesses; the list starts empty rather than null, while Process starts null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Jalnora.Aldanix.Interop.Deploy
{
    [Serializable]
    public class ProjectProcess
    {
        private Process m_Process;
        public Process Process
        {
            get { return m_Process; }
            set { m_Process = value; }
        }
        private List<string> m_UsedSubProcesses = new List<string>();
        public List<string> UsedSubPRocesses
        {
            get { return m_UsedSubProcesses; }
            set { m_UsedSubProcesses = value; }
        }
    }
}
