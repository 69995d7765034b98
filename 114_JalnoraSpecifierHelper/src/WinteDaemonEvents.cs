using System;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// Publishes the specifier daemon's before and after specification events; the daemon makes
	/// it take part in the event broker once, at its first task.
	/// </summary>
	public class WinteDaemonEvents
	{
		[EventPublication("event://Genexus/BeforeSpecifyDaemon")]
		public event EventHandler<KBModelCancelEventArgs> BeforeSpecifyDaemon;

		[EventPublication("event://Genexus/AfterSpecifyDaemon")]
		public event EventHandler<SpecificationEventArgs> AfterSpecifyDaemon;

		/// <summary>
		/// False when a subscriber cancels; its message, if any, goes to the output as a warning.
		/// </summary>
		public bool fireBeforeSpecify(KnowledgeBase kb, int modelId)
		{
			if (BeforeSpecifyDaemon == null)
				return true;

			KBModelCancelEventArgs args = new KBModelCancelEventArgs(DaemonBase.GetModel(kb, modelId));
			BeforeSpecifyDaemon(this, args);
			if (args.Cancel && !String.IsNullOrEmpty(args.CancelMessage))
				CommonServices.Output.AddWarningLine(args.CancelMessage);
			return !args.Cancel;
		}

		public void fireAfterSpecify(SpecificationEventArgs e)
		{
			if (AfterSpecifyDaemon != null)
				AfterSpecifyDaemon(this, e);
		}
	}
}
