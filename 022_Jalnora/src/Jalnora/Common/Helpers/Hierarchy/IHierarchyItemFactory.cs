/*
 * Contract for creating a hierarchy item from its kind string.
 */
namespace Jalnora.Common.Helpers.Hierarchy
{
	public interface IHierarchyItemFactory
	{
		IHierarchyItem Create(string kind);
	}
}
