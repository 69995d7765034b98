/*
 * Runs a build step through a fixed frame that subclasses fill in. Do first asks
 * GetExecutionRequired whether work is needed, unless ForceExecution is set. It then opens an
 * output section, runs InternalDo and closes the section with the result. Any exception from
 * InternalDo becomes a false result, is written to the output target and is optionally logged.
 * Subclasses override InternalDo, and optionally GetExecutionRequired, OutputSectionName and
 * OutputErrorHeader.
 */
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Exceptions;

namespace Jalnora.Library.BL.Commands
{
    public abstract class BaseBuildCommand : IGxCommand
    {
        /// <summary>
        /// When true, Do skips the GetExecutionRequired check and always runs InternalDo.
        /// </summary>
        private bool m_ForceExecution;
        /// <summary>
        /// Defaults to true. When false, exceptions from InternalDo are still written to the output
        /// target but are not passed to ExceptionManager.
        /// </summary>
        private bool m_LogExceptions = true;
        /// <summary>
        /// Starts as the shared CommonServices.Output. If it is set to null, Do writes no sections
        /// and no error lines.
        /// </summary>
        private IOutputTargetPlus m_OutputTarget = CommonServices.Output;

        public BaseBuildCommand()
        { }

        public BaseBuildCommand(IOutputTargetPlus outputTarget)
        {
            m_OutputTarget = outputTarget;
        }

        public abstract CommandKey Key
        {
            get;
        }

        public bool ForceExecution
        {
            get { return m_ForceExecution; }
            set { m_ForceExecution = value; }
        }
        public bool LogExceptions
        {
            get { return m_LogExceptions; }
            set { m_LogExceptions = value; }
        }
        public IOutputTargetPlus OutputTarget
        {
            get { return m_OutputTarget; }
            set { m_OutputTarget = value; }
        }

        /// <summary>
        /// Null means Do opens and closes no output section. Otherwise the same string is used as
        /// both the section name and the title.
        /// </summary>
        public virtual string OutputSectionName
        {
            get { return null; }
        }

        /// <summary>
        /// Null means only the exception itself is written as an error line.
        /// </summary>
        public virtual string OutputErrorHeader
        {
            get { return null; }
        }

        #region To Override
        protected virtual bool InternalDo()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        protected virtual bool InternalUnDo()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Returning false here makes Do return true without opening a section or running
        /// InternalDo.
        /// </summary>
        protected virtual bool GetExecutionRequired()
        {
            return true;
        }
        #endregion

        #region implementacion IGxCommand

        public bool Do()
        {
            bool success = true;
            // Example: if ForceExecution is false and GetExecutionRequired returns false, Do
            // returns true at once.
            if (!m_ForceExecution)
            {
                if (!GetExecutionRequired())
                    return success;
            }

            if (m_OutputTarget != null && OutputSectionName != null)
                m_OutputTarget.StartSection(OutputSectionName, OutputSectionName);

            try
            {
                success = InternalDo();
            }
            catch (System.Exception e)
            {
                // The exception is not rethrown, so the caller sees only false.
                success = false;

                if (m_OutputTarget != null)
                {
                    if (OutputErrorHeader != null)
                        m_OutputTarget.AddErrorLine(OutputErrorHeader);
                    m_OutputTarget.AddErrorLine(e);
                }

                if (m_LogExceptions)
                    Jalnora.Common.Exceptions.ExceptionManager.LogException(e);
            }
            finally
            {
                // This test matches the one that opened the section, so starts and ends stay
                // paired. The section is closed with the final success flag whichever path the try
                // took.
                if (m_OutputTarget != null && OutputSectionName != null)
                    m_OutputTarget.EndSection(OutputSectionName, OutputSectionName, success);
            }

            return success;
        }
        public virtual bool Undo()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
