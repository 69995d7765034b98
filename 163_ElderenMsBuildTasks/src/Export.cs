/*
 * Exports knowledge base objects to File, either the whole design model or a chosen list with
 * optional dependencies. String properties set from the build script are mapped onto a single
 * ExportOptions instance, which Execute passes to the knowledge manager. After a successful export
 * the elapsed time is written in whole seconds.
 */
using System;
using System.Collections.Generic;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using Elderen.MsBuild.Tasks.Resources;
using Elderen.MsBuild.Tasks.Helper;
using Jalnora.MsBuild.Common;

namespace Elderen.MsBuild.Tasks
{
	public class Export : JalnoraTask
	{
		public Export()
		{
		}

        string m_ExportFile;

		[Required]
		public string File
		{
			get { return this.m_ExportFile; }
			set
			{
				m_ExportFile = ResolveFilePath(value);
			}
		}

        string m_Objects;
        public string Objects
        {
            get { return this.m_Objects; }
            set { this.m_Objects = value; }
		}

		/// <summary>
		/// Starts as ExportOptions.Default and is changed in place by the option properties through
		/// Options.
		/// </summary>
		ExportOptions m_Options = ExportOptions.Default;
		private ExportOptions Options
		{
			get { return m_Options; }
		}

		/// <summary>
		/// Maps script words to DependenciesTypes: "All" is RecursiveHard, and "Hard", "Minimal"
		/// and "None" map to the values of the same name. Matching ignores case. Null, empty or any
		/// other string leaves the current setting, and the getter returns null for values outside
		/// these four.
		/// </summary>
		public string ReferenceType
		{
			get
			{
				switch (Options.References)
				{
					case DependenciesTypes.RecursiveHard:
						return "All";
					case DependenciesTypes.Hard:
						return "Hard";
					case DependenciesTypes.Minimal:
						return "Minimal";
					case DependenciesTypes.None:
						return "None";
				}
				return null;
			}
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					if (string.Compare(value, "All", true) == 0)
					{
						Options.References = DependenciesTypes.RecursiveHard;
					}
					else if (string.Compare(value, "Hard", true) == 0)
					{
						Options.References = DependenciesTypes.Hard;
					}
					else if (string.Compare(value, "Minimal", true) == 0)
					{
						Options.References = DependenciesTypes.Minimal;
					}
					else if (string.Compare(value, "None", true) == 0)
					{
						Options.References = DependenciesTypes.None;
					}
				}
			}
		}

		/// <summary>
		/// Accepts "ReferencedBy" or "ReferencesTo" in any case and ignores other values; the
		/// getter returns null for any other option value.
		/// </summary>
		public string DependencyType
		{
			get
			{
				switch (Options.DependencyType)
				{
					case Jalnora.Architecture.Common.Services.DependencyType.ReferencedBy:
						return "ReferencedBy";
					case Jalnora.Architecture.Common.Services.DependencyType.ReferencesTo:
						return "ReferencesTo";
				}
				return null;
			}
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					if (string.Compare(value, "ReferencedBy", true) == 0)
					{
						Options.DependencyType = Jalnora.Architecture.Common.Services.DependencyType.ReferencedBy;
					}
					else if (string.Compare(value, "ReferencesTo", true) == 0)
					{
						Options.DependencyType = Jalnora.Architecture.Common.Services.DependencyType.ReferencesTo;
					}
				}
			}
		}

		public bool IncludeGXMessages
		{
			get { return Options.IncludeGeneXusMessages; }
			set { Options.IncludeGeneXusMessages = value; }
		}

		public bool IncludeUntranslatedMessages
		{
			get { return Options.IncludeUntranslatedMessages; }
			set { Options.IncludeUntranslatedMessages = value; }
		}

		public override bool Execute()
		{
			bool success = true;
			// With no KB the task does nothing and still returns true.
			if (this.KB != null)
			{
				System.Diagnostics.Stopwatch timer = null;
                base.OutputSubscribe();
				try
				{
					CommonServices.Output.StartSection("Export", Messages.Export);

					timer = new System.Diagnostics.Stopwatch();
					timer.Start();

					// An empty Objects string exports the whole design model.
					if (string.IsNullOrEmpty(Objects))
					{
						BLServices.KnowledgeManager.Export(KB.DesignModel, File, Options);
					}
					else
					{
						List<EntityKey> objs = new List<EntityKey>();
						// ObjectListHelper turns the Objects string into objects, and their keys
						// form the export set.
						foreach (KBObject obj in ObjectListHelper.GetObjects(KB.DesignModel, Objects))
						{
							objs.Add(obj.Key);
						}
						// When References is None the set is exported as listed; otherwise the
						// knowledge manager widens it according to Options before the export.
						if (Options.References != DependenciesTypes.None)
						{
							objs = BLServices.KnowledgeManager.GetExportObjectSet(KB.DesignModel, objs, Options);
						}
						BLServices.KnowledgeManager.Export(KB.DesignModel, objs, File, Options);
					}

					// Example: an export taking 12.7 seconds is reported as 12, because the total
					// is truncated to an int.
					CommonServices.Output.AddLine(Messages.FormatExportTimeSeconds(((int)timer.Elapsed.TotalSeconds).ToString()));
				}
				catch (Exception e)
				{
					CommonServices.Output.AddErrorLine(e.Message);
					success = false;
				}
				finally
				{
					if (timer != null)
						timer.Stop();

					CommonServices.Output.EndSection("Export", Messages.Export, success);
						base.OutputUnsubscribe();
				}
			}
			return success;
		}
	}
}
