/*
 * Holds everything recorded about one compiled template: its path, name, last write time,
 * language, the loaded Assembly and the CodeDom CompilerResults, plus the assemblies, templates
 * and include files it references. All state is plain settable properties, with no logic beyond
 * the constructors.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Reflection;
using Jalnora.Template.Helper;

namespace Jalnora.TemplateEngine
{
	public class TemplateFileInfo
	{
		public TemplateFileInfo()
		{
			ReferencedTemplatesInfo = new Dictionary<string, DateTime>();
			ReferencedIncludesFilesInfo = new Dictionary<string, DateTime>();
			CompilerCacheProperties = new Dictionary<string, bool>();
		}

		/// <summary>
		/// Chains to the parameterless constructor, so the three dictionaries always start as empty
		/// instances. The three lists are stored exactly as passed, so a null argument leaves that
		/// property null.
		/// </summary>
		public TemplateFileInfo(
			string fullPath,
			string templateName,
			DateTime lastWriteTime,
			Assembly assembly,
			CompilerResults result,
            Language language,
			List<string[]> assemblies,
			List<string> referencedTemplates,
			List<string> referencedIncludesFiles
			) : this()
		{
			FullPath = fullPath;
			TemplateName = templateName;
			LastWriteTime = lastWriteTime;
			Assembly = assembly;
			Result = result;
            Language = language;
			ReferencedAssemblies = assemblies;
			ReferencedTemplates = referencedTemplates;
			ReferencedIncludesFiles = referencedIncludesFiles;
		}

		public string FullPath { get; set; }
		public string TemplateName { get; set; }
		public DateTime LastWriteTime { get; set; }
		public Assembly Assembly { get; set; }
		public CompilerResults Result { get; set; }

		public Language Language { get; set; }

		public List<string[]> ReferencedAssemblies { get; set; }
		public List<string> ReferencedTemplates { get; set; }
		public List<string> ReferencedIncludesFiles { get; set; }

		/// <summary>
		/// These dictionaries start empty, and nothing in this class adds entries to them.
		/// </summary>
		public Dictionary<string, DateTime> ReferencedTemplatesInfo { get; set; }
		public Dictionary<string, DateTime> ReferencedIncludesFilesInfo { get; set; }
		public Dictionary<string, bool> CompilerCacheProperties { get; set; }
	}
}
