/*
 * Runs a fixed sequence of knowledge base checks, optionally letting them fix what they find, and
 * prints for each step its number, duration, outcome and counts of issues found and fixed. The
 * task succeeds only when no check threw.
 */
namespace Elderen.MsBuild.Tasks
{
	using System;
	using Jalnora.Architecture.Common.Helpers.Check;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Common.Framework.Localization;
	using Jalnora.MsBuild.Common;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using Elderen.MsBuild.Tasks.Helper;



	public class CheckKnowledgeBase : KBTask
	{
		protected override string Name { get { return Resources.Messages.CheckKnowledgeBase; } }

		public bool Fix { get; set; }

		protected override bool ExecuteTask()
		{
			string message = (Fix) ? Resources.Messages.CheckKBWithFix : Resources.Messages.CheckKBWithNoFix;
			CommonServices.Output.AddWarningLine(message);

			int step = 1;
			// ExecuteCheck sits left of && so it runs for every check even after an earlier
			// failure; step++ numbers the steps 1 through 6 in the order Checks yields them.
			return Checks
				.Aggregate(true, (current, check) => ExecuteCheck(check, step++) && current);
		}

		private bool ExecuteCheck(IKnowledgeBaseCheck check, int step)
		{
			bool success = true;
			CommonServices.Output.AddLine(string.Empty);
			CommonServices.Output.AddLine(Resources.Messages.FormatCheckKBStep(step, check.Name));
			KBCheckOptions options = KBCheckOptions.None;
			if (Fix)
				options |= KBCheckOptions.Fix;

			// Passed to the check, this listener only counts the issues reported as found and
			// fixed.
			OutputListener listener = new OutputListener();
			Stopwatch watch = Stopwatch.StartNew();
			try
			{
				check.Run(LastOpenedKB, options, listener);
			}
			catch (Exception e)
			{
				// A throwing check is reported and counted as failed, but the remaining checks
				// still run.
				CommonServices.Output.AddErrorLine(e);
				success = false;
			}
			finally
			{
				watch.Stop();
				// The timing and counts lines are written even when the check threw.
				string result = (success) ? Resources.Messages.FormatCheckKBStepFinishedOk(step, watch.Elapsed) : Resources.Messages.FormatCheckKBStepFinishedError(step, watch.Elapsed);
				CommonServices.Output.AddLine(result);
				CommonServices.Output.AddLine(Resources.Messages.FormatCheckKBStepResult(listener.Found, listener.Fixed));
			}

			return success;
		}

		private class OutputListener : IOutput
		{
			public int Found = 0;
			public int Fixed = 0;

			public void FoundIssue()
			{
				Found++;
			}

			public void FixedIssue()
			{
				Fixed++;
			}
		}

		/// <summary>
		/// Yields new check instances on every enumeration, always in this order.
		/// </summary>
		private static IEnumerable<IKnowledgeBaseCheck> Checks
		{
			get
			{
				yield return new DatabaseIntegrityCheck();
				yield return new CompositionCheck();
				yield return new ModelRedundancyCheck();
				yield return new SubtypeInheritanceCheck();
				yield return new ModelEntityPropertyRedundanciesCheck();
				yield return new LastObjectIdAndLastVersionIdCheck();
			}
		}
	}
}
