/*
 * Console implementation of the output service interfaces. Members without an outputId write lines
 * to standard output. Warnings and errors get Warning: and Error: prefixes, and sections appear as
 * start and end banners. Overloads that also take a section id or a reuse flag drop those and call
 * the simple form. Listener, selection and outputId members do nothing.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;

namespace SetupUtility.Common
{
    public class ConsoleWriter : IOutputService, IOutputTargetPlus, IOutputTarget
    {
        /// <summary>
        /// Same banner formats as OutputWriter, so the console and the trace show identical section
        /// lines.
        /// </summary>
        private const string SECTION_START = "=== Section {0} started ===";
        private const string SECTION_END = "=== Section {0} ended {1} ===";

        #region IListeners section

        /// <summary>
        /// Listener registration and output selection are not supported: these members do nothing,
        /// and SelectedOutput and GetListeners return null.
        /// </summary>
        public void AddListener(IOutputTarget target)
        {
        }

        public void AddListener(string outputId, IOutputTarget target)
        {
        }

        public void AddListener(IMultipleOutputTarget target)
        {
        }

        public void RemoveListener(IOutputTarget target)
        {
        }

        public void RemoveListener(IMultipleOutputTarget target)
        {
        }

        public void SelectOutput(string outputId)
        {
        }

        public void UnselectOutput(string outputId)
        {
        }

        public string SelectedOutput
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public List<IOutputTarget> GetListeners(string id)
        {
            return null;
        }

        #endregion

        #region IOutputTarget Members

        /// <summary>
        /// Every overload in this region takes an outputId, ignores all its arguments and produces
        /// no output.
        /// </summary>
        public void StartSection(string outputId, string sectionId, string sectionName)
        {
        }

        public void EndSection(string outputId, string sectionId, string sectionName, bool success)
        {
        }

        public void Add(string outputId, OutputError message)
        {
        }

        public void AddText(string outputId, string value)
        {
        }

        public void AddLine(string outputId, string value)
        {
        }

        public void AddWarningLine(string outputId, string value)
        {
        }

        public void AddErrorLine(string outputId, string value)
        {
        }

        public void AddErrorLine(string outputId, Exception ex)
        {
        }

        public void Clear(string outputId)
        {
        }

        public void Show(string outputId)
        {
        }
        #endregion

        #region IOutputTargetPlus Members

        /// <summary>
        /// Writes the exception as two error lines, message then stack trace, through the string
        /// overload of AddErrorLine.
        /// </summary>
        public void AddErrorLine(Exception ex)
        {
            ((IOutputTarget)this).AddErrorLine(ex.Message);
            ((IOutputTarget)this).AddErrorLine(ex.StackTrace);
        }

        #endregion

        #region IOutputTarget Members

        /// <summary>
        /// For sectionName Export the console shows === Section Export started ===.
        /// </summary>
        public void StartSection(string sectionName)
        {
            Console.WriteLine(string.Format(SECTION_START, sectionName));
        }

        public void StartSection(string sectionId, string sectionName)
        {
            ((IOutputTarget)this).StartSection(sectionName);
        }

        /// <summary>
        /// reuseSection makes no difference to console output.
        /// </summary>
        public void StartSection(string sectionName, bool reuseSection)
        {
            ((IOutputTarget)this).StartSection(sectionName);
        }

        public void StartSection(string sectionId, string sectionName, bool reuseSection)
        {
            ((IOutputTarget)this).StartSection(sectionName);
        }

        /// <summary>
        /// EndSection("X", false) prints === Section X ended with errors ===; true prints
        /// successfully in place of with errors.
        /// </summary>
        public void EndSection(string sectionName, bool success)
        {
            string status = "with errors";
            if (success)
                status = "successfully";
            Console.WriteLine(string.Format(SECTION_END, sectionName, status));
        }

        public void EndSection(string sectionId, string sectionName, bool success)
        {
            ((IOutputTarget)this).EndSection(sectionName, success);
        }

        /// <summary>
        /// Clear here and Show below have no effect on the console.
        /// </summary>
        public void Clear()
        {

        }

        /// <summary>
        /// Only the message text is written, with no Error: prefix.
        /// </summary>
        public void Add(OutputError value)
        {
            Console.WriteLine(value.Text);
        }

        public void AddText(string value)
        {
            // Write adds no newline, so successive AddText calls continue the same line.
            Console.Write(value);
        }

        public void AddLine(string value)
        {
            Console.WriteLine(value);
        }

        public void AddWarningLine(string value)
        {
            ((IOutputTarget)this).AddLine(string.Format("Warning:{0}", value));
        }

        /// <summary>
        /// AddErrorLine("x") prints Error:x, just as AddWarningLine("x") prints Warning:x.
        /// </summary>
        public void AddErrorLine(string value)
        {
            ((IOutputTarget)this).AddLine(string.Format("Error:{0}", value));
        }

        /// <summary>
        /// Routes each message by level: Error and Warning get prefixed lines, and every other
        /// level gets a plain line.
        /// </summary>
        public void AddAll(IOutputMessages output, bool textOnly)
        {
            foreach (BaseMessage message in output)
            {
                switch (message.Level)
                {
                    case MessageLevel.Error:
                        ((IOutputTarget)this).AddErrorLine(message.Text);
                        break;
                    case MessageLevel.Warning:
                        ((IOutputTarget)this).AddWarningLine(message.Text);
                        break;
                    default:
                        ((IOutputTarget)this).AddLine(message.Text);
                        break;
                }
            }
        }

        public void Show()
        {
        }
        #endregion
    }
}
