/*
 * Writes all output into one indented Unicode XML file. Each section becomes an element nested
 * inside the sections still open, and messages, warnings and errors become child elements that
 * carry the text and a numeric level. A stack of section ids with running stopwatches mirrors the
 * open elements, and writer access happens under a lock on the writer. EndSection unwinds this
 * stack to the requested id, and Dispose closes whatever is still open before closing the file.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using System.Xml;
using System.Diagnostics;
using Jalnora.MsBuild.Common.Resources;
using Jalnora.Common.Helpers.Strings;
using System.Text;
namespace Jalnora.MsBuild.Common
{
	internal class XmlOutputService : IOutputTarget, IDisposable, IOutputTargetTimeable
	{
		readonly XmlTextWriter writer;
		Stack<KeyValuePair<string, Stopwatch>> m_Sections;
		public XmlOutputService(string fileName)
		{
			this.writer = new XmlTextWriter(fileName, Encoding.Unicode);
			this.writer.Formatting = Formatting.Indented;
			this.m_Sections = new Stack<KeyValuePair<string, Stopwatch>>();
		}
		public void StartSection(string sectionName)
		{
			this.StartSection(sectionName, sectionName, true);
		}
		public void StartSection(string sectionId, string sectionName)
		{
			this.StartSection(sectionId, sectionName, true);
		}
		public void StartSection(string sectionName, bool reuseSection)
		{
			this.StartSection(sectionName, sectionName, reuseSection);
		}
		public void StartSection(string sectionId, string sectionName, bool reuseSection)
		{
			// Only sectionId is used, both as the stack key and as the element name. The stopwatch
			// starts before the element is written.
			KeyValuePair<string, Stopwatch> sectionData = new KeyValuePair< string, Stopwatch>(sectionId, new Stopwatch());
			sectionData.Value.Start();
			this.m_Sections.Push(sectionData); 
			lock (this.writer)
			{
				this.writer.WriteStartElement( sectionId.MakeIdentifier("_"));
			}
		}
		public void EndSection(string sectionName, bool success)
		{
			EndSection(sectionName, sectionName, success);
		}
		public void EndSection(string sectionId, string sectionName, bool success)
		{
			lock (this.writer)
			{
				Stack<string> reopenSections = null;
				// Ending a section when none is open makes Stack.Pop throw
				// InvalidOperationException.
				KeyValuePair<string, Stopwatch> sectionData = this.m_Sections.Pop();
				// Sections opened after sectionId are closed first, with the same success flag.
				// Example: open A, B and C, then end A. C and then B are written as ended and A is
				// closed. On success, B and then C are reopened, each with a fresh stopwatch; on
				// failure they stay closed. If no entry matches, the loop stops on the last popped
				// section and closes it, so every open section ends.
				while (this.m_Sections.Count > 0 && sectionData.Key != sectionId)
				{
					if (success)
					{
						if (reopenSections == null)
							reopenSections = new Stack<string>();
						reopenSections.Push(sectionData.Key);
					}
					WriteEndSection(sectionData, success);
					sectionData = this.m_Sections.Pop();
				}
				WriteEndSection(sectionData, success);
				if (reopenSections != null)
				{
					while (reopenSections.Count > 0)
					{ 
						StartSection(reopenSections.Pop());
					}
				}
				this.writer.Flush();
			}
		}
		/// <summary>
		/// Callers hold the writer lock. Before closing the section element, this writes a Status
		/// child set to True or False. When WriteElapsedTime is set, it also writes an ElapsedTime
		/// child with the section id and the stopwatch's TimeSpan text.
		/// </summary>
		private void WriteEndSection(KeyValuePair<string, Stopwatch> sectionData, bool success)
		{
			this.writer.WriteElementString("Status", success.ToString());
			if ( this.WriteElapsedTime)
			{
				this.writer.WriteStartElement("ElapsedTime");
				this.writer.WriteAttributeString("Section", sectionData.Key);
				this.writer.WriteAttributeString("Duration", sectionData.Value.Elapsed.ToString());
				this.writer.WriteEndElement();
			}
			this.writer.WriteEndElement();
		}
		public void Clear()
		{
		}
		public void AddText(string data)
		{
			AddLine(data);
		}
		public void AddLine(string value)
		{
			AddLineBase("Message", value, 3);
		}
		public void AddWarningLine(string value)
		{
			AddLineBase("Warning", value, 2);
		}
		public void AddErrorLine(string value)
		{
			AddLineBase("Error", value, 1);
		}
		/// <summary>
		/// Level is 1 for errors, 2 for warnings and 3 for messages. The writer is flushed after
		/// each entry, so the file holds all output written so far.
		/// </summary>
		private void AddLineBase(string elementName, string message, int messageLevel)
		{ 
			lock (this.writer)
			{
				this.writer.WriteStartElement(elementName);
				if (this.WriteElapsedTime)
					this.writer.WriteAttributeString("Timestamp", DateTime.Now.ToUniversalTime().ToString());
				this.writer.WriteElementString("Info", message);
				this.writer.WriteElementString("Level", messageLevel.ToString());
				this.writer.WriteEndElement();
				this.writer.Flush();
			}
		}
		public void Add(OutputError msg)
		{
			OutputDistributor.Add(this, msg);
		}
		public void AddAll(IOutputMessages output, bool textOnly)
		{
			OutputDistributor.AddAll(this, output, textOnly);
		}
		public void Show()
		{
		}
		#region IDisposable Members
		public void Dispose()
		{
			bool hasSections;
			lock (this.writer)
			{
				hasSections = this.m_Sections.Count > 0;
				while (this.m_Sections.Count > 0)
				{
					KeyValuePair<string, Stopwatch> sectionData = this.m_Sections.Pop();
					WriteEndSection(sectionData, true);
				}
				// Every open section has been closed above; when sections were open the output is
				// flushed before the writer is closed.
				if (hasSections)
				{
					this.writer.Flush();
				}
				this.writer.Close();
			}
		}
		#endregion
		#region IOutputTargetTimeable Members
		private bool m_WriteElapsedTime;
		public bool WriteElapsedTime
		{
			get
			{
				return this.m_WriteElapsedTime;
			}
			set
			{
				this.m_WriteElapsedTime = value;
			}
		}
		#endregion
	}
}
