using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.Category
{
	/// <summary>
	/// The build of a category instance: the settings it was generated with are read again on the
	/// next build, so changed settings reach the generated objects.
	/// </summary>
	internal class CategoryBuildProcess : PatternBuildProcess
	{
		public override void BeforeStartBuild(PatternInstance instance)
		{
			CategorySettings.ResetCache(instance.Model);
		}
	}
}
