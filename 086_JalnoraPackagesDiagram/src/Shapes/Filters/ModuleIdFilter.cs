using Jalnora.Architecture.Common;

namespace Jalnora.Packages.Diagram.Shapes.Filters
{
	/// <summary>
	/// Matches objects of the module class with the given id.
	/// </summary>
	public class ModuleIdFilter : KbObjectIdFilter
	{
		public ModuleIdFilter(int moduleId)
			: base(KBObjectClasses.Module, moduleId)
		{
		}
	}
}
