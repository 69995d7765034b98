/*
 * Distinguishes filter groups from single filters in a query filter structure.
 */
namespace CaldaTro.WebIdeProxy.Parts
{
	public enum GxQueryFilterStructureItemType
	{
		FilterGroup,
		Filter
	}
}
