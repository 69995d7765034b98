/*
 * Precompiles the template files named by the pattern definitions. For each pattern it builds
 * fresh generator parameters, collects the template paths of its objects and their parts, and
 * precompiles each distinct path.
 */
using System.IO;
using Jalnora.Common.Helpers.Templates;
using Jalnora.Packages.Patterns.Definition;
using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Packages.Patterns.Engine
{
	internal static class TemplatePrecompiler
	{
		public static void Start()
		{
			foreach (PatternDefinition pattern in PatternEngine.Patterns)
			{
				Generator.GeneratorParameters paramerers = new Generator.GeneratorParameters();
				DefaultProvider.PrepareTemplateParameters(paramerers);
				var templatesFile = GetTemplates(pattern);
				// Distinct works per pattern, so a path shared by two patterns is precompiled once
				// for each.
				foreach (string templatePath in templatesFile.Distinct())
					Generator.Precompile(templatePath, paramerers);
			}
		}

		/// <summary>
		/// Lazily yields an object's template, then its parts' templates, all resolved against the
		/// definition's base path; null or empty names are skipped.
		/// </summary>
		static IEnumerable<string> GetTemplates(PatternDefinition definition)
		{
			foreach (PatternObject patternObject in definition.Objects)
			{
				if (!string.IsNullOrEmpty(patternObject.Template))
					yield return Path.Combine(definition.DefinitionBasePath, patternObject.Template);
				foreach (PatternObjectPart part in patternObject.Parts)
				{
					if (!string.IsNullOrEmpty(part.Template))
						yield return Path.Combine(definition.DefinitionBasePath, part.Template);
				}
			}
		}
	}
}
