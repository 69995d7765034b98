using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Base of the build processes: every step does nothing and ShouldBuild leaves the decision to
	/// the engine; a pattern overrides the steps it takes part in.
	/// </summary>
	public class PatternBuildProcess : IPatternBuildProcess
	{
		public virtual void BeforeStartBuild(PatternInstance instance) { }
		public virtual void AfterImportResources(PatternInstance instance) { }
		public virtual void BeforeGenerateObject(PatternInstance instance, InstanceObject instanceObject) { }
		public virtual void BeforeSaveObjects(PatternInstance instance, InstanceObjects instanceObjects) { }
		public virtual void AfterSaveObjects(PatternInstance instance, InstanceObjects instanceObjects) { }
		public virtual void UpdateParentObject(KBObject parent, PatternInstance instance) { }
		public virtual void AfterEndBuild(PatternInstance instance) { }
		public virtual bool? ShouldBuild(PatternInstance instance) { return null; }
	}
}
