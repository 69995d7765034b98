/*
 * Abstract base for three-way merge tasks. Execute is sealed and wraps the subclass's Merge in an
 * output section named by SectionName.
 */
using Microsoft.Build.Framework;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
	public abstract class MergeItemsTask: JalnoraTask
	{
		protected abstract string SectionName { get; }

		[Required]
		public string BaseFileName { get; set; }

		[Required]
		public string LeftFileName { get; set; }

		[Required]
		public string RightFileName { get; set;}

		public sealed override bool Execute()
		{
			// Starts as false so that an exception escaping Merge, which is not caught here, still
			// closes the section as failed before it propagates.
			bool success = false;

			OutputSubscribe();
			CommonServices.Output.StartSection(SectionName);
			try
			{
				success = Merge();
			}
			finally
			{
				CommonServices.Output.EndSection(SectionName, success);
				OutputUnsubscribe();
			}

			return success;
		}

		protected abstract bool Merge();
	}
}
