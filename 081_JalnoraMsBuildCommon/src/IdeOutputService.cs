/*
 * Turns output events into single-line MSBuild messages at high importance, each starting with a
 * marker: ">S" and ">E" for section start and end, ">T", ">L", ">W" and ">R" for text, lines,
 * warnings and errors, and ">O" for positioned error records. Text is escaped so that line breaks
 * never split a message. Positioned records also escape their separators, so the fields can be
 * split on '|'. Records without a position, and whole message sets, are handed to
 * OutputDistributor. Clear and Show do nothing.
 */
using System;
using System.Text;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.UI;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Location;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

namespace Jalnora.MsBuild.Common
{

    public class IdeOutputService : IOutputTarget
    {
        private TaskLoggingHelper m_Log;

        public IdeOutputService(TaskLoggingHelper log)
        {
            this.m_Log = log;
        }

        public void StartSection(string sectionName)
        {
            StartSection(sectionName, sectionName, true);
        }

        public void StartSection(string sectionId, string sectionName)
        {
            StartSection(sectionId, sectionName, true);
        }

        public void StartSection(string sectionName, bool reuseSection)
        {
            StartSection(sectionName, sectionName, reuseSection);
        }

        /// <summary>
        /// Only the display name is written; sectionId and reuseSection are ignored.
        /// </summary>
        public void StartSection(string sectionId, string sectionName, bool reuseSection)
        {
            m_Log.LogMessageFromText(">S" + sectionName, MessageImportance.High);
        }

        public void EndSection(string sectionName, bool success)
        {
            EndSection(sectionName, sectionName, success);
        }
        public void EndSection(string sectionId, string sectionName, bool success)
        {
            // A successful section named "Build" ends as ">E1Build" and a failed one as
            // ">E0Build".
            m_Log.LogMessageFromText(">E" + (success ? "1" : "0") + sectionName, MessageImportance.High);
        }

        public void Clear()
        {
        }

        /// <summary>
        /// Backslashes are doubled first. If they were doubled later, the backslashes added for
        /// "\r" and "\n" would be doubled too. A text "a\b" followed by a newline becomes "a\\b\n".
        /// </summary>
        private string EscapeReturn(string value)
        {
            value = value.Replace(@"\", @"\\");
            value = value.Replace("\r", @"\r");
            value = value.Replace("\n", @"\n");
            return value;
        }

        /// <summary>
        /// '-' is doubled before '|' is turned into "-1". A literal "-1" in the text then reads
        /// "--1" and cannot be mistaken for an encoded bar. "a|b-1" becomes "a-1b--1", and no raw
        /// '|' is left to clash with the separators that Add appends.
        /// </summary>
        private string EscapeReturnSeparator(string value)
        {
            value = EscapeReturn(value);
            value = value.Replace("-", "--");
            value = value.Replace("|", "-1");
            return value;
        }

        #region IOutputTarget Members

        public void AddText(string value)
        {
            m_Log.LogMessageFromText(">T" + EscapeReturn(value), MessageImportance.High);
        }

        public void AddLine(string value)
        {
            m_Log.LogMessageFromText(">L" + EscapeReturn(value), MessageImportance.High);
        }

        public void AddWarningLine(string value)
        {
            m_Log.LogMessageFromText(">W" + EscapeReturn(value), MessageImportance.High);
        }

        public void AddErrorLine(string value)
        {
            m_Log.LogMessageFromText(">R" + EscapeReturn(value), MessageImportance.High);
        }

        /// <summary>
        /// The null check is on Position, but the loop writes every entry of Positions. A record of
        /// level 2 with two positions is written as "&gt;O2" + text + "|" + pos1 + "|" + pos2.
        /// </summary>
        public void Add(OutputError msg)
        {
            if (msg.Position == null)
            { 
                OutputDistributor.Add(this, msg);
            }
            else
            {
                StringBuilder sb = new StringBuilder(">O");
                sb.Append((int)msg.Level);
                sb.Append(EscapeReturnSeparator(msg.Text));
                foreach (IPosition pos in msg.Positions)
                {
                    sb.Append('|');
                    sb.Append(EscapeReturnSeparator(PositionSerializer.ToString(pos)));
                }
                m_Log.LogMessageFromText(sb.ToString(), MessageImportance.High);
            }
        }

        public void AddAll(IOutputMessages output, bool textOnly)
        {
            OutputDistributor.AddAll(this, output, textOnly);
        }

        public void Show()
        {
        }

        #endregion
    }
}
