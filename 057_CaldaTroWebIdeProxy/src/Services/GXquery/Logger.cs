/*
 * Writes output-service messages to a text log file as an IOutputTarget. StartLogging must run
 * first: it opens the StreamWriter that every write method uses, and it sets the calling thread's
 * UI culture from the given name. Section starts and ends, warnings and errors are formatted
 * through the Messages resource strings. Exceptions are dumped together with their inner-exception
 * chain. Add and AddAll hand structured output to OutputDistributor, and EndLogging closes the
 * writer.
 */
using System;
using System.IO;
using System.Globalization;

using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.WebIdeProxy.Services.GXquery
{
    public class Logger : IOutputTarget
    {
        /// <summary>
        /// Shared by every write method and null until StartLogging runs; writes made before that
        /// point have no writer to go to.
        /// </summary>
        StreamWriter m_sw;
        private string m_fileName;
        private CultureInfo m_cultureInfo;

        /// <summary>
        /// Only the first call opens the file and sets the culture. Later calls change m_fileName
        /// while writes keep going to the first file.
        /// </summary>
        public void StartLogging(string fileName, string cultureName)
        {
            m_fileName = fileName;
            if (m_sw == null)
            {
                m_sw = File.CreateText(m_fileName);
                m_sw.AutoFlush = true;
                
                // AutoFlush just in case the application is aborted at some point...
                m_cultureInfo = new CultureInfo(cultureName);
                if (m_cultureInfo != null)
                {
                    // Only the UI culture of the thread that calls StartLogging changes; other
                    // threads keep theirs.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = m_cultureInfo;
                }
            }
        }

        public void EndLogging()
        {
            if (m_sw != null)
            {
                // m_sw keeps its reference after closing, so a later StartLogging sees it as
                // non-null and opens no new file.
                m_sw.Close();
            }
        }

        public CultureInfo Culture
        {
            get { return m_cultureInfo; }
        }

        /// <summary>
        /// One inner exception gives: header, message, stack trace, separator, inner message, inner
        /// stack trace, closing separator. Each further inner level adds one more separator and
        /// pair of lines.
        /// </summary>
        internal void LogException(Exception ex)
        {
            AddLine(String.Format("----------------------- {0} -----------------------", Messages.Exception));
            AddLine(ex.Message);
            AddLine(ex.StackTrace);
            Exception innerException = ex.InnerException;
            while (innerException != null)
            {
                AddLine("---------------------------------------------------------");
                AddLine(innerException.Message);
                AddLine(innerException.StackTrace);
                innerException = innerException.InnerException;
            }
            AddLine("---------------------------------------------------------");
        }

        public void Show()
        {

        }

        public void StartSection(string sectionName)
        {
            StartSection(sectionName, sectionName, false);
        }

        public void StartSection(string sectionId, string sectionName)
        {
            StartSection(sectionId, sectionName, false);
        }

        public void StartSection(string sectionName, bool reuseSection)
        {
            StartSection(sectionName, sectionName, reuseSection);
        }

        /// <summary>
        /// Only sectionName reaches the file; sectionId and reuseSection are ignored, and the
        /// shorter overloads pass the name in as the id.
        /// </summary>
        public void StartSection(string sectionId, string sectionName, bool reuseSection)
        {
            m_sw.WriteLine(String.Format(Messages.StartSectionMsg, sectionName));
        }

        public void EndSection(string sectionName, bool success)
        {
            EndSection(sectionName, sectionName, success);
        }

        public void EndSection(string sectionId, string sectionName, bool success)
        {
            // The success flag picks between the OK and error formats for the same section name.
            m_sw.WriteLine(String.Format(success ? Messages.EndSectionMsgOK : Messages.EndSectionMsgError, sectionName));
        }

        /// <summary>
        /// Empties the open log file, or deletes the file on disk when no writer holds it open.
        /// </summary>
        public void Clear()
        {
            if (m_sw != null && m_sw.BaseStream != null)
            {
                // Flushing before truncating writes out any buffered text first, so it cannot land
                // in the file after the length is cut to zero.
                m_sw.Flush();
                m_sw.BaseStream.SetLength(0);
            }
            else if (File.Exists(m_fileName))
            {
                File.Delete(m_fileName);
            }
        }

        public void AddText(string value)
        {
            // No line break is written, so a following AddLine continues the same line.
            m_sw.Write(value);
        }

        public void AddLine(string value)
        {
            m_sw.WriteLine(value);
        }

        public void AddWarningLine(string value)
        {
            m_sw.WriteLine(string.Format(Messages.WarningMsg, value));
        }

        public void AddErrorLine(string value)
        {
            m_sw.WriteLine(string.Format(Messages.ErrorMsg, value));
        }

        public void Add(OutputError msg)
        {
            // The distributor works with this target as its destination, so structured messages
            // end up in the same file.
            OutputDistributor.Add(this, msg);
        }

        public void AddAll(IOutputMessages output, bool textOnly)
        {
            OutputDistributor.AddAll(this, output, textOnly);
        }

    }
}
