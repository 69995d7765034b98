/*
 * An MSBuild task that applies a pattern definition to instances stored in the knowledge base's
 * design model. PatternHelper resolves the Pattern parameter into a definition. With no
 * InstanceName, every instance of that pattern in the model is refreshed and applied. Otherwise
 * only the single named instance is applied. A lookup that fails returns false, and the error is
 * written by PatternHelper.
 */
using System.Collections.Generic;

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
	public class ApplyPattern : KBTask
	{
		protected override bool ExecuteTask()
		{
			PatternDefinition pattern = PatternHelper.GetPattern(this.Pattern);
			if (pattern == null)
			{
				return false;
			}

			// Both branches share these settings: full generation is always on, and ForceApply
			// comes from the task parameter.
			ApplySettings settings = new ApplySettings() { IsFullGeneration = true, ForceApply = this.ForceApply };
			
			// An empty string counts the same as an unset value, so both mean apply every
			// instance.
			if (string.IsNullOrEmpty(this.InstanceName))
			{
				// Apply all instances
				IEnumerable<PatternInstance> instances = PatternInstance.GetInstances(this.KB.DesignModel, pattern);
				// True when the model holds no instances of the pattern; false when an apply failed.
				return PatternEngine.RefreshApplyInstances(instances, settings, null);
			}
			else
			{
				// The pattern's Id is used as the object type, so the Guid overload of GetObject
				// is used, and the result is cast to PatternInstance.
				PatternInstance instance = (PatternInstance)PatternHelper.GetObject(this.KB.DesignModel, pattern.Id, this.InstanceName);
				if (instance != null)
				{
					return PatternEngine.ApplyPattern(instance, settings);
				}

				// The lookup has already written why the instance is missing.
				return false;
			}
		}

		protected override string Name
		{
			get { return Elderen.MsBuild.Tasks.Patterns.Resources.Messages.ApplyPattern; }
		}

		#region Parameters

		/// <summary>
		/// MSBuild fails the task call before execution when this parameter is not supplied.
		/// </summary>
		[Required]
		public string Pattern
		{
			get;
			set;
		}

		/// <summary>
		/// The instance to apply. If not specified, apply all.
		/// </summary>
		public string InstanceName
		{
			get;
			set;
		}

		public bool ForceApply
		{
			get;
			set;
		}
		#endregion
	}
}
