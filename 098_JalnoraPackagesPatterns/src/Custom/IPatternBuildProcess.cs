using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Steps of applying a pattern instance that the pattern can take part in.
	/// </summary>
	public interface IPatternBuildProcess
	{
		void BeforeStartBuild(PatternInstance instance);
		void AfterImportResources(PatternInstance instance);
		void BeforeGenerateObject(PatternInstance instance, InstanceObject instanceObject);
		void BeforeSaveObjects(PatternInstance instance, InstanceObjects instanceObjects);
		void AfterSaveObjects(PatternInstance instance, InstanceObjects instanceObjects);
		void UpdateParentObject(KBObject parent, PatternInstance instance);
		void AfterEndBuild(PatternInstance instance);
		/// <summary>
		/// True or false to decide whether the instance is built; null leaves the decision to the engine.
		/// </summary>
		bool? ShouldBuild(PatternInstance instance);
	}
}
