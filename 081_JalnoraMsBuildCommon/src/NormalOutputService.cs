/*
 * Writes build output to an MSBuild task log. Plain lines become high-importance messages, warning
 * and error lines become MSBuild warnings and errors, and sections appear only as formatted start
 * and end lines.
 */
using Jalnora.Architecture.Common.Services;
using Microsoft.Build.Utilities;
using Jalnora.Common.Diagnostics;
using Microsoft.Build.Framework;
using Jalnora.MsBuild.Common.Resources;
namespace Jalnora.MsBuild.Common
{
	internal class NormalOutputService : IOutputTarget
	{
		readonly TaskLoggingHelper m_Log;
		#region Constructors
		public NormalOutputService(TaskLoggingHelper log)
		{
			m_Log = log;
		}
		#endregion
		#region Public Methods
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
		/// <summary>
		/// Every StartSection overload ends here. sectionId and reuseSection are ignored, so a
		/// section is only marked by a start line that carries sectionName.
		/// </summary>
		public void StartSection(string sectionId, string sectionName, bool reuseSection)
		{
			AddLine(Messages.FormatStartSection( sectionName));
		}
		public void EndSection(string sectionName, bool success)
		{
			EndSection(sectionName, sectionName, success);
		}
		public void EndSection(string sectionId, string sectionName, bool success)
		{
			// A failed section is reported through the error log rather than as a message, and the
			// closing line follows in both cases.
			if (success)
				AddLine(Messages.FormatSectionResultSuccess( sectionName));
			else
				AddErrorLine(Messages.FormatSectionResultFailed( sectionName));
			AddLine(Messages.FormatEndSection( sectionName));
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
			// LogMessageFromText also recognises canonical MSBuild error and warning text, so such
			// lines are logged as errors or warnings instead of messages.
			m_Log.LogMessageFromText(value, MessageImportance.High);   
		}
		public void AddWarningLine(string value)
		{
			m_Log.LogWarning( value);   
		}
		public void AddErrorLine(string value)
		{
			m_Log.LogError( value);   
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
		#endregion
	}
}
