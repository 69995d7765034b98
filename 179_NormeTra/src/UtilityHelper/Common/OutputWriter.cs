/*
 * Every public method checks that a target is set, records the message in the trace log at a
 * matching level, then forwards the same call to the target. The trace therefore keeps a copy of
 * what the console shows. Callers hold one instance and bracket each unit of work with
 * StartSection and EndSection. Clear and Show only check and forward.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Tracing;
using Jalnora.Common.Diagnostics;

namespace UtilityHelper.Common
{
    /// <summary>
    /// Wraps an output service so that each message goes both to the trace log and to the target.
    /// The calls go to the IOutputTarget and IOutputTargetPlus members that IOutputService extends.
    /// </summary>
    public class OutputWriter
    {
        /// <summary>
        /// Match ConsoleWriter's banner formats, so the trace log and the console show the same
        /// section text.
        /// </summary>
        private const string SECTION_START = "=== Section {0} started ===";
        private const string SECTION_END = "=== Section {0} ended {1} ===";
        private const string SUCCESS = "successfully";
        private const string ERRORS = "with errors";
        #region Public

        public IOutputService Target
        {
            get;
            set;
        }

        public OutputWriter(IOutputService target)
        {
            Target = target;
        }

        /// <summary>
        /// Target has a public setter and can be null, so every method calls this first and throws
        /// before any tracing happens.
        /// </summary>
        private void CheckCreation()
        {
            if (Target == null)
                throw new Exception("OutputWriter was not initilized");
        }
        #endregion
        #region IOutputTarget Members

        /// <summary>
        /// All four StartSection overloads trace only the section name; ids and the reuse flag go
        /// to the target alone.
        /// </summary>
        public void StartSection(string sectionName)
        {
            CheckCreation();
            TraceManager.Info(string.Format(SECTION_START, sectionName));
            Target.StartSection(sectionName);
        }

        public void StartSection(string sectionId, string sectionName)
        {
            CheckCreation();
            TraceManager.Info(string.Format(SECTION_START, sectionName));
            Target.StartSection(sectionId, sectionName);
        }

        public void StartSection(string sectionName, bool reuseSection)
        {
            CheckCreation();
            TraceManager.Info(string.Format(SECTION_START, sectionName));
            Target.StartSection(sectionName, reuseSection);
        }

        public void StartSection(string sectionId, string sectionName, bool reuseSection)
        {
            CheckCreation();
            TraceManager.Info(string.Format(SECTION_START, sectionName));
            Target.StartSection(sectionId, sectionName, reuseSection);
        }
        /// <summary>
        /// With success false the trace gets === Section X ended with errors ===; the target
        /// receives the flag and formats its own banner.
        /// </summary>
        public void EndSection(string sectionName, bool success)
        {
            CheckCreation();
            string status = SUCCESS;
            if (!success)
                status = ERRORS;
            TraceManager.Info(string.Format(SECTION_END, sectionName, status));
            Target.EndSection(sectionName, success);
        }

        public void EndSection(string sectionId, string sectionName, bool success)
        {
            CheckCreation();
            string status = SUCCESS;
            if (!success)
                status = ERRORS;
            TraceManager.Info(string.Format(SECTION_END, sectionName, status));
            Target.EndSection(sectionId, sectionName, success);
        }

        public void Clear()
        {
            CheckCreation();
            Target.Clear();
        }

        public void Add(OutputError value)
        {
            // The text is traced at Info level, and the target receives the whole OutputError.
            CheckCreation();
            TraceManager.Info(value.Text);
            Target.Add(value);
        }

        public void AddText(string value)
        {
            CheckCreation();
            TraceManager.Info(value);
            Target.AddText(value);
        }

        public void AddLine(string value)
        {
            CheckCreation();
            TraceManager.Info(value);
            Target.AddLine(value);
        }

        public void AddWarningLine(string value)
        {
            CheckCreation();
            TraceManager.Warn(value);
            Target.AddWarningLine(value);
        }

        public void AddErrorLine(string value)
        {
            CheckCreation();
            TraceManager.Error(value);
            Target.AddErrorLine(value);
        }

        /// <summary>
        /// The trace gets one entry carrying the exception. The target gets the message as an error
        /// line and then the exception itself, which ConsoleWriter prints as message and stack
        /// trace.
        /// </summary>
        public void AddErrorLine(string message, Exception ex)
        {
            CheckCreation();
            TraceManager.Error(message, ex);
            Target.AddErrorLine(message);
            Target.AddErrorLine(ex);
        }

        /// <summary>
        /// Enumerates output once to trace each message at its own level, then passes the whole
        /// collection to the target, which enumerates it again.
        /// </summary>
        public void AddAll(IOutputMessages output, bool textOnly)
        {
            CheckCreation();
            foreach (BaseMessage message in output)
            {
                switch (message.Level)
                {
                    case MessageLevel.Error:
                        TraceManager.Error(message.Text);
                        break;
                    case MessageLevel.Warning:
                        TraceManager.Warn(message.Text);
                        break;
                    default:
                        TraceManager.Info(message.Text);
                        break;
                }
            }
            Target.AddAll(output, textOnly);
        }

        /// <summary>
        /// Neither Clear nor Show writes to the trace log.
        /// </summary>
        public void Show()
        {
            CheckCreation();
            Target.Show();
        }
        #endregion
    }
}
