/*
 * Every member is virtual, so a pattern's implementation derives from this class and overrides
 * only the providers it actually has, while the rest keep returning null.
 */
using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// The implementation of a pattern that plugs in nothing: each getter gives null, so the
	/// engine's defaults apply. Patterns derive from it and override what they provide.
	/// </summary>
	public class PatternImplementation : IPatternImplementation
	{
		/// <summary>
		/// The body is empty, so an override does not need to call the base method.
		/// </summary>
		public virtual void Initialize() { }
		public virtual IPatternCustomProperties GetCustomProperties() { return null; }
		public virtual IDefaultInstanceGenerator GetInstanceGenerator() { return null; }
		public virtual IPatternBuildProcess GetBuildProcess() { return null; }
		public virtual IPatternDeleteProcess GetDeleteProcess() { return null; }
		public virtual IPatternImportHelper GetImportHelper() { return null; }
		public virtual IPatternCustomTypeSupport GetCustomTypeSupport() { return null; }
		/// <summary>
		/// Instance and settings share the adapter interface but have separate getters, so a
		/// pattern may override one and leave the other null; the validator and editor helper
		/// getters below are paired the same way.
		/// </summary>
		public virtual IPatternVersionAdapter GetInstanceVersionAdapter() { return null; }
		public virtual IPatternVersionAdapter GetSettingsVersionAdapter() { return null; }
		public virtual IPatternValidator GetInstanceValidator() { return null; }
		public virtual IPatternValidator GetSettingsValidator() { return null; }
		public virtual IPatternSources GetInstanceSources() { return null; }
		public virtual IPatternOneSource GetInstanceOneSource() { return null; }
		public virtual IPatternEditorHelper GetInstanceEditorHelper() { return null; }
		public virtual IPatternEditorHelper GetSettingsEditorHelper() { return null; }
		public virtual IPatternTemplateHelper GetTemplateHelper() { return null; }
		public virtual IPatternReferenceHelper GetReferenceHelper() { return null; }
		public virtual IPropertiesMergerHelper GetPropertiesMergeHelper() { return null; }
		/// <summary>
		/// Also null by default, so a pattern with no extension package needs no override here.
		/// </summary>
		public virtual IGxPackage GetExtensionPackage() { return null; }
	}
}
