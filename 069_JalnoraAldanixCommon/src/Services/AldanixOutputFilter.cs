/*
 * Wraps the common output service and drops messages below a configurable TraceLevel before
 * forwarding the rest. Section starts and ends are suppressed only when the level is Off. Plain
 * text, warnings and errors each need their own minimum level. Clear, Add(OutputError) and Show
 * forward with no level check.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Services;
using System.Diagnostics;

namespace Jalnora.Aldanix.Common.Services
{
	public class AldanixOutputFilter : IOutputTarget
	{
		#region Properties

		/// <summary>
		/// OutputLevel can change this value, so later calls use the new filter without a new
		/// instance.
		/// </summary>
		private TraceLevel m_OutputLevel;

		public AldanixOutputFilter(TraceLevel outputLevel)
		{
			m_OutputLevel = outputLevel;
		}

		public TraceLevel OutputLevel
		{
			get
			{
				return m_OutputLevel;
			}
			set
			{
				m_OutputLevel = value;
			}
		}

		#endregion

		#region Metodos Publicos de Salida (delegados a servicio de salida)

		/// <summary>
		/// The overloads without an id use the name as the section id.
		/// </summary>
		public void StartSection(string sectionName)
		{
			StartSection(sectionName, sectionName);
		}

		public void StartSection(string sectionId, string sectionName)
		{
			if (m_OutputLevel == TraceLevel.Off)
				return;
			CommonServices.Output.StartSection(sectionId, sectionName);
		}

		public void StartSection(string sectionName, bool reuseSection)
		{
			StartSection(sectionName, sectionName, reuseSection);
		}

		public void StartSection(string sectionId, string sectionName, bool reuseSection)
		{
			if (m_OutputLevel == TraceLevel.Off)
				return;
			CommonServices.Output.StartSection(sectionId, sectionName, reuseSection);
		}

		public void EndSection(string sectionName, bool success)
		{
			EndSection(sectionName, sectionName, success);
		}

		public void EndSection(string sectionId, string sectionName, bool success)
		{
			if (m_OutputLevel == TraceLevel.Off)
				return;
			CommonServices.Output.EndSection(sectionId, sectionName, success);
		}

		public void Clear()
		{
			CommonServices.Output.Clear();
		}

		public void AddText(string value)
		{
			// TraceLevel orders Off < Error < Warning < Info < Verbose, so plain text needs Info
			// or Verbose. For example, a level of Warning drops text but keeps warnings and
			// errors.
			if (m_OutputLevel < TraceLevel.Info)
				return;
			CommonServices.Output.AddText(value);
		}

		public void AddLine(string value)
		{
			if (m_OutputLevel < TraceLevel.Info)
				return;
			CommonServices.Output.AddLine(value);
		}

		public void AddWarningLine(string value)
		{
			if (m_OutputLevel < TraceLevel.Warning)
				return;
			CommonServices.Output.AddWarningLine(value);
		}

		public void AddErrorLine(string value)
		{
			if (m_OutputLevel < TraceLevel.Error)
				return;
			CommonServices.Output.AddErrorLine(value);
		}

		public void Add(OutputError value)
		{
			CommonServices.Output.Add(value);
		}

		public void AddAll(IOutputMessages output, bool textOnly)
		{
			if (output != null)
			{
				// The incoming messages are narrowed by their own Filter method at this level
				// before forwarding. A null collection is ignored.
				CommonServices.Output.AddAll(output.Filter(m_OutputLevel), textOnly);
			}
		}

		public void Show()
		{
			CommonServices.Output.Show();
		}

		#endregion
	}
}
