/*
 * An MSBuild task that imports pattern instances from files into the knowledge base's design
 * model. It resolves the pattern through PatternHelper, then rejects an InstanceFiles value that
 * is null or empty. Next it asks the pattern implementation's import helper for import parameters.
 * Finally it passes the model, pattern, files and those parameters to the import routine.
 */
using Jalnora.MsBuild.Common;
using Jalnora.Common.Language;
using Jalnora.Common.Helpers;

using Elderen.MsBuild.Tasks.Patterns.Resources;

using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns;

using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Events;

namespace Elderen.MsBuild.Tasks.Patterns
{
	public class ImportPatternInstance : KBTask
	{
		protected override bool ExecuteTask()
		{
			PatternDefinition pattern = PatternHelper.GetPattern(this.Pattern);

			if (pattern == null)
			{
				return false;
			}

			// A null array and a zero-length array are both reported as a missing parameter.
			if (this.InstanceFiles == null || this.InstanceFiles.Length == 0)
			{
				CommonServices.Output.AddErrorLine(Messages.FormatMissingParameter("InstanceFiles"));
				return false;
			}

			ImportParameters requiredInfo;
			// requiredInfo is filled from the pattern implementation's own import helper and is
			// then passed unchanged to ImportFiles.
			ImportHelper.RequiresParameters(this.KB.DesignModel, pattern.PatternImplementation.GetImportHelper(), out requiredInfo);

			return InstanceImport.ImportFiles(this.KB.DesignModel, pattern, this.InstanceFiles, requiredInfo);
		}

		protected override string Name
		{
			get { return Elderen.MsBuild.Tasks.Patterns.Resources.Messages.ImportPatternInstance; }
		}

		#region Properties

		[Required]
		public string Pattern { get; set; }

		[Required]
		public string[] InstanceFiles { get; set; }
		#endregion
	}
}
