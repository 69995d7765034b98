using System.Diagnostics;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// The output of one operation (a merge, an export): keeps every message it is given, so the caller can ask
	/// for HasErrors and FullText at the end, and shows on the shared output those at or above the operation's
	/// output level (Error shows errors only, Info everything).
	/// </summary>
	public class OutputFilter : OutputMessages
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
	}
}
