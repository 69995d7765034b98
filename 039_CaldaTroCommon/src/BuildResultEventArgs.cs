/*
 * Carries a build's boolean result along with the args and main object copied from an earlier
 * event. It can only be created inside this assembly.
 */
namespace CaldaTro.Common
{
    public class BuildResultEventArgs : BuildBaseEventArgs
    {
        private readonly bool m_Result;

        internal BuildResultEventArgs(BuildBaseEventArgs baseArgs, bool result)
            : base(baseArgs)
        {
            m_Result = result;
        }

        public bool Result
        {
            get { return m_Result; }
        }
    }
}
