/*
 * Holds a multiple-driver flag fixed at construction plus an output-validity flag and two
 * section-name strings, which Clear resets while leaving IsMultipleDriver unchanged.
 */
namespace Jalnora.Architecture.Common.Threading
{
    public class ProcessRunnerData
    {
        public bool IsMultipleDriver;
        public bool m_ValidOutput;
        public string m_FirstSectionName;
        public string m_CurrentSection;


        public ProcessRunnerData (bool mulDrv)        
        {
            IsMultipleDriver = mulDrv;
        }

        public void Clear()
        {
            m_ValidOutput = false;
            m_FirstSectionName = null;
            m_CurrentSection = null;        
        }

    }
}
