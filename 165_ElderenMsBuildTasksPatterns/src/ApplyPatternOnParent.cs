/*
 * An MSBuild task that applies a pattern to one parent object, named by its type and name. It runs
 * these checks in order, and the first one that fails returns false: the knowledge base is open,
 * the pattern resolves, the parent object resolves, and the pattern allows the parent's type. Only
 * when all pass is the pattern engine called. Output subscription wraps the whole body, so it is
 * released on every return path and on exceptions.
 */
using System;
using System.Linq;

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
	public class ApplyPatternOnParent : JalnoraTask
	{
		string m_Pattern;
		string m_ParentType;
		string m_ParentName;

		public string Pattern
		{
			get { return m_Pattern; }
			set { m_Pattern = value; }
		}

		public string ParentType
		{
			get { return m_ParentType; }
			set { m_ParentType = value; }
		}

		public string ParentName
		{
			get { return m_ParentName; }
			set { m_ParentName = value; }
		}


		public override bool Execute()
		{
			// Paired with OutputUnsubscribe in the finally block; the error lines written below
			// are reported while the subscription is active.
			OutputSubscribe();
			try
			{
				if (KB == null)
				{ 
					CommonServices.Output.AddErrorLine(Messages.KnowledgeBaseClosed);
					return false;
				}
				PatternDefinition pattern = PatternHelper.GetPattern(this.Pattern);
				if (pattern == null)
				{
					return false;
				}

				// ParentType may be a Guid string or a type name; PatternHelper reports a missing
				// type, unknown descriptor, missing name, or missing object.
				KBObject parent = PatternHelper.GetObject(this.KB.DesignModel, this.ParentType, this.ParentName);
				if (parent == null)
				{
					return false;
				}

				// For example, a parent whose type descriptor is not in the pattern's ParentTypes
				// gets an error naming both the pattern and that type.
				if (!pattern.ParentTypes.Contains(parent.TypeDescriptor))
				{
					CommonServices.Output.AddErrorLine(Messages.FormatPatternNotApplicableOnParent(pattern.Description, parent.TypeDescriptor.Description));
					return false;
				}

				// No instance comes back when its apply failed (reported in the output).
				return PatternEngine.ApplyPattern(parent, pattern) != null;
			}
			finally
			{
				OutputUnsubscribe();
			}
		}
	}
}
