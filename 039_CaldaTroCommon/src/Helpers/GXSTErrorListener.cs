/*
 * Collects StringTemplate errors. Compile-time, I/O and internal errors are written as formatted
 * lines to the output, while runtime errors go only to the trace log. Any of the four sets
 * HasErrors, and nothing in the class clears it, so once an error is reported it stays true for
 * the listener's lifetime.
 */
using Jalnora.Architecture.Common.Services;
using Antlr4.StringTemplate;
using Antlr4.StringTemplate.Misc;
using CaldaTro.Common.Resources;
namespace CaldaTro.Common.Helpers
{
	public class GXSTErrorListener : ITemplateErrorListener
	{
		public bool HasErrors
		{
			get;
			private set;
		}

		public void CompiletimeError(TemplateMessage msg)
		{
			this.HasErrors = true;
			CommonServices.Output.AddErrorLine(Messages.FormatTemplateCompiletimeError(msg));
		}
		public void IOError(TemplateMessage msg)
		{
			this.HasErrors = true;
			CommonServices.Output.AddErrorLine(Messages.FormatTemplateIOError(msg));
		}

		public void InternalError(TemplateMessage msg)
		{
			this.HasErrors = true;
			CommonServices.Output.AddErrorLine(Messages.FormatTemplateInternalError(msg));
		}

		public void RuntimeError(TemplateMessage msg)
		{
			this.HasErrors = true;
			Jalnora.Common.Tracing.TraceManager.Error(msg.ToString());
		}
	}
}
