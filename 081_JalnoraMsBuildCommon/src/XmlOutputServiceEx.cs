/*
 * Splits output across several indented Unicode XML files. The file named at construction serves
 * as an index and as the default section, and each newly started section gets its own file,
 * recorded in the index by name and path. Open sections are tracked by name in m_Sections with
 * their writer and stopwatch. m_StackedSections keeps their opening order, so lines without a
 * section go to the most recently started section that is still open. m_AllSections counts how
 * often each name has been opened so a reopened section gets a distinct file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Jalnora.Architecture.Common.Services;
using System.Xml;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Strings;
using System.Diagnostics;
using Jalnora.MsBuild.Common.Resources;
using System.Text;
namespace Jalnora.MsBuild.Common
{
	internal class XmlOutputServiceEx : IOutputTargetEx, IDisposable, IOutputTargetTimeable
	{
		private const string DEFAULT_SECTION = "main";
		/// <summary>
		/// InfoPair is a struct, so a lookup returns a copy, but the copy shares the same writer
		/// and stopwatch objects. Locking and closing through a copy therefore act on the stored
		/// ones.
		/// </summary>
		private struct InfoPair
		{
			public XmlTextWriter writer;
			public Stopwatch stopwatch;
		}
		XmlTextWriter defaultWriter;
		
		IDictionary<string, InfoPair> m_Sections;
		bool m_WriteElapsedTime;
		string fileNameBase;
		string fileNameExt;
		IList<string> m_StackedSections;
		IDictionary<string, int> m_AllSections;
		/// <summary>
		/// Example: base out, extension .xml and section Build\Step on Windows give
		/// out_Build.Step.xml.
		/// </summary>
		private string GetFileName(string sectionId)
		{
			return string.Format("{0}_{1}{2}",
				fileNameBase, sectionId.Replace(Path.DirectorySeparatorChar,'.'), fileNameExt);			
		}
		private Stream GetFileStream(string sectionId)
		{
			string fileName = GetFileName(sectionId);
			// The first opening of a name uses the plain file name with count 1. Later openings
			// raise the count and append it after the extension, so the second Build file becomes
			// out_Build.xml_2. FileMode.Create overwrites any existing file of that name.
			int i = 1;
			if (m_AllSections.ContainsKey(sectionId))
			{
				i = m_AllSections[sectionId];
				m_AllSections.Remove(sectionId);
				i++;
				fileName = string.Format("{0}_{1}", fileName, i);				
			}
			m_AllSections.Add(sectionId, i);
			defaultWriter.WriteStartElement("Section");
			defaultWriter.WriteElementString("Name", sectionId);
			defaultWriter.WriteElementString("File", fileName);
			defaultWriter.WriteEndElement();
			defaultWriter.Flush();

			return  new FileStream(fileName, FileMode.Create);
		}
		public XmlOutputServiceEx(string fileName)
		{
			fileNameExt = System.IO.Path.GetExtension(fileName);
			// Example: out.xml gives the extension .xml, ChangeExtension yields out., and removing
			// the last character leaves the base out.
			fileNameBase = System.IO.Path.ChangeExtension(fileName, "");
			fileNameBase = fileNameBase.Remove(fileNameBase.Length - 1, 1);
			this.m_Sections = new Dictionary<string, InfoPair>();
			this.m_StackedSections = new List<string>();
			this.m_AllSections = new Dictionary<string, int>();
			defaultWriter = new XmlTextWriter(fileName, Encoding.Unicode);
			defaultWriter.Formatting = Formatting.Indented;
			InfoPair infoPair = new InfoPair();
			infoPair.writer = defaultWriter;
			// The index writer is registered under main with no stopwatch. A section named main is
			// therefore never opened as a separate file, and Dispose never ends it as a section.
			this.m_Sections.Add(DEFAULT_SECTION, infoPair);
		}
		private string GetLastSection()
		{
			// If no section has been started, main is added and stays at the bottom of the list,
			// so lines without a section go to the index file.
			if (this.m_StackedSections.Count == 0)
			{
				this.m_StackedSections.Add(DEFAULT_SECTION);
			}
			return this.m_StackedSections[this.m_StackedSections.Count - 1];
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
			// Sections are keyed by sectionName, so starting one that is already open does nothing
			// and reuseSection is not consulted. sectionId only names the root element.
			if (!m_Sections.ContainsKey(sectionName))
			{
				InfoPair infoPair = new InfoPair();
				infoPair.stopwatch = new Stopwatch();
				infoPair.stopwatch.Start();
				infoPair.writer = new XmlTextWriter(GetFileStream( sectionName), Encoding.Unicode);
				infoPair.writer.Formatting = Formatting.Indented;
				this.m_Sections.Add(sectionName, infoPair);
				lock (infoPair.writer)
				{
					infoPair.writer.WriteStartElement( sectionId.MakeIdentifier("_"));
				}
				m_StackedSections.Add(sectionName);
			}
		}
		public void EndSection(string sectionName, bool success)
		{
			EndSection(sectionName, sectionName, success);
		}
		public void EndSection(string sectionId, string sectionName, bool success)
		{
			// Ending a name that is not open is ignored. Otherwise the section's file is finished
			// and closed at once. List.Remove takes out the first matching entry, so a section
			// other than the most recent one can end while later sections stay open.
			if (m_Sections.ContainsKey(sectionName))
			{
				InfoPair infoPair = m_Sections[sectionName];
				lock (infoPair.writer)
				{
					m_Sections.Remove(sectionName);
					WriteEndSection(sectionId, infoPair, success);
					infoPair.writer.Flush();
					infoPair.writer.Close();
				}
				m_StackedSections.Remove(sectionName);
			}
		}
		private void WriteEndSection(string sectionId, InfoPair info, bool success)
		{
			info.writer.WriteElementString("Status", success.ToString());
			if (this.WriteElapsedTime)
			{
				info.writer.WriteStartElement("ElapsedTime");
				info.writer.WriteAttributeString("Section", sectionId);
				info.writer.WriteAttributeString("Duration", info.stopwatch.Elapsed.ToString());
				info.writer.WriteEndElement();
			}
			info.writer.WriteEndElement();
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
		private void AddLineBase(string elementName, string message, int messageLevel)
		{
			AddLineBase(GetLastSection(), elementName,
				message, messageLevel);
		}
		private void AddLineBase(string sectionId, string elementName, 
			string message, int messageLevel)
		{
			// Lines for a section that is not open are dropped without notice.
			if (m_Sections.ContainsKey(sectionId))
			{
				InfoPair infoPair = m_Sections[sectionId];
				lock (infoPair.writer)
				{
					infoPair.writer.WriteStartElement(elementName);
					if (this.WriteElapsedTime)
						infoPair.writer.WriteAttributeString("Timestamp", DateTime.Now.ToUniversalTime().ToString());
					infoPair.writer.WriteElementString("Info", message);
					infoPair.writer.WriteElementString("Level", messageLevel.ToString());
					infoPair.writer.WriteEndElement();
					infoPair.writer.Flush();
				}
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
			InfoPair infoPair;
			// The dictionary is cleared only after the loop, because changing it while Keys is
			// being enumerated would throw.
			foreach (string sectionId in this.m_Sections.Keys)
			{
				infoPair = this.m_Sections[sectionId];
				if (!sectionId.Equals( DEFAULT_SECTION))
				{
					WriteEndSection(sectionId, infoPair, true);
				}
				infoPair.writer.Close();
			}
			this.m_Sections.Clear();
		}
		#endregion
		#region IOutputTargetTimeable Members
		public bool WriteElapsedTime { 
			get { return this.m_WriteElapsedTime; }
			set { this.m_WriteElapsedTime = value; }
		}
		#endregion
		#region IOutputTargetEx Members
		public void AddText(string sectionName, string data)
		{
			AddLine( sectionName, data);
		}
		public void AddLine(string sectionName, string value)
		{
			AddLineBase(sectionName, "Message", value, 3);
		}
		public void AddWarningLine(string sectionName, string value)
		{
			AddLineBase(sectionName, "Warning", value,2);
		}
		public void AddErrorLine(string sectionName, string value)
		{
			AddLineBase(sectionName, "Error", value, 1);
		}
		/// <summary>
		/// The explicit section-aware Add and AddAll pass the section name to OutputDistributor
		/// together with this target.
		/// </summary>
		void IOutputTargetEx.Add(string sectionName, OutputError value)
		{
			OutputDistributor.Add(this,sectionName, value);
		}
		void IOutputTargetEx.AddAll(string sectionName, IOutputMessages output, bool textOnly)
		{
			OutputDistributor.AddAll(this, sectionName, output, textOnly);
		}
		#endregion
	}
}
