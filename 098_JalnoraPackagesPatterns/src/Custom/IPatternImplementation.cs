/*
 * Entry point of a pattern implementation. Besides Initialize, each getter hands out one helper
 * interface for building, deleting, importing, validating, editing, templates, references and
 * merging. Version adapters, validators and editor helpers come in Instance and Settings pairs, so
 * one interface type serves both kinds of pattern data.
 */
using Jalnora.Architecture.Common.Packages;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternImplementation
	{
		void Initialize();
		IPatternCustomProperties GetCustomProperties();
		IDefaultInstanceGenerator GetInstanceGenerator();
		IPatternBuildProcess GetBuildProcess();
		IPatternDeleteProcess GetDeleteProcess();
		IPatternImportHelper GetImportHelper();
		IPatternCustomTypeSupport GetCustomTypeSupport();
		IPatternVersionAdapter GetInstanceVersionAdapter();
		IPatternVersionAdapter GetSettingsVersionAdapter();
		IPatternValidator GetInstanceValidator();
		IPatternValidator GetSettingsValidator();
		IPatternSources GetInstanceSources();
		IPatternOneSource GetInstanceOneSource();
		IPatternEditorHelper GetInstanceEditorHelper();
		IPatternEditorHelper GetSettingsEditorHelper();
		IPatternTemplateHelper GetTemplateHelper();
		IPatternReferenceHelper GetReferenceHelper();
		IPropertiesMergerHelper GetPropertiesMergeHelper();
		/// <summary>
		/// Gives the package that extends the environment for this pattern.
		/// </summary>
		IGxPackage GetExtensionPackage();
	}
}
