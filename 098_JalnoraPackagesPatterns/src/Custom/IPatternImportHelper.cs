/*
 * Converts an old instance file into a pattern instance. It gives the file extension and target
 * instance version, reports needed parameters, decides whether the instance stands alone or has a
 * parent object, converts the document, finishes the created instance and lists objects made
 * obsolete.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using System;
using System.Collections.Generic;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternImportHelper
	{
		string FileExtension
		{
			get;
		}
		Version InstanceVersion
		{
			get;
		}
		/// <summary>
		/// The bool result goes together with the parameter definitions returned through the out
		/// argument.
		/// </summary>
		bool RequiresParameters(out PropDefinitionCollection parameterDefinition);
		/// <summary>
		/// When true, the out argument carries the qualified name for the instance.
		/// </summary>
		bool IsStandaloneInstance(KBModel model, Module baseModule, OldInstanceFile instanceFile, out QualifiedName instanceName);
		KBObjectNameKey GetParentObject(KBModel model, Module baseModule, OldInstanceFile instanceFile);
		void ConvertDocument(OldInstanceFile instanceFile);
		void PostConvertInstance(PatternInstance instance, OldInstanceFile instanceFile);
		IEnumerable<KBObjectNameKey> GetObsoleteObjects(PatternInstance instance, OldInstanceFile instanceFile);
	}
}
