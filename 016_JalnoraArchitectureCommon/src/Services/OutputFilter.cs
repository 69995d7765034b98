using System.Diagnostics;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// The output of one operation (a merge, an export): keeps every message it is given, so the caller can ask
	/// for HasErrors and FullText at the end, and shows on the shared output those at or above the operation's
	/// output level (Error shows errors only, Info everything).
	/// </summary>
	public class OutputFilter : OutputMessages, IOutputTarget
	{
		readonly TraceLevel m_OutputLevel;

		public OutputFilter(TraceLevel outputLevel)
		{
			m_OutputLevel = outputLevel;
		}

		public TraceLevel OutputLevel { get { return m_OutputLevel; } }

		bool Shows(MessageLevel level)
		{
			return (int)level <= (int)m_OutputLevel;
		}

		public void Add(OutputError value)
		{
			base.Add(value);
			if (Shows(value.Level) && CommonServices.Output != null)
				CommonServices.Output.Add(value);
		}

		public void AddText(string value)
		{
			if (Shows(MessageLevel.Information) && CommonServices.Output != null)
				CommonServices.Output.AddText(value);
		}

		public void AddLine(string value)
		{
			if (Shows(MessageLevel.Information) && CommonServices.Output != null)
				CommonServices.Output.AddLine(value);
		}

		public void AddWarningLine(string value)
		{
			Add(new OutputError(value, MessageLevel.Warning));
		}

		public void AddErrorLine(string value)
		{
			Add(new OutputError(value, MessageLevel.Error));
		}

		public void AddErrorLine(System.Exception exception)
		{
			AddErrorLine(exception.Message);
		}

		public void AddAll(IOutputMessages output, bool textOnly)
		{
			foreach (BaseMessage message in output)
			{
				OutputError error = message as OutputError;
				if (error != null && !textOnly)
					Add(error);
				else
					AddLine(message.ToString());
			}
		}

		// Sections and the pane belong to the shared output; they are handed on to it.
		public void StartSection(string sectionName)
		{
			if (CommonServices.Output != null)
				CommonServices.Output.StartSection(sectionName);
		}

		public void StartSection(string sectionId, string sectionName)
		{
			if (CommonServices.Output != null)
				CommonServices.Output.StartSection(sectionId, sectionName);
		}

		public void StartSection(string sectionName, bool reuseSection)
		{
			if (CommonServices.Output != null)
				CommonServices.Output.StartSection(sectionName, reuseSection);
		}

		public void StartSection(string sectionId, string sectionName, bool reuseSection)
		{
			if (CommonServices.Output != null)
				CommonServices.Output.StartSection(sectionId, sectionName, reuseSection);
		}

		public void EndSection(string sectionName, bool success)
		{
			if (CommonServices.Output != null)
				CommonServices.Output.EndSection(sectionName, success);
		}

		public void EndSection(string sectionId, string sectionName, bool success)
		{
			if (CommonServices.Output != null)
				CommonServices.Output.EndSection(sectionId, sectionName, success);
		}

		public void Show()
		{
			if (CommonServices.Output != null)
				CommonServices.Output.Show();
		}
	}
}
