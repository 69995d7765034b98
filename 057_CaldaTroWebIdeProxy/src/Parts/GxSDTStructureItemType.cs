/*
 * Distinguishes level entries from item entries in an SDT structure.
 */
namespace CaldaTro.WebIdeProxy.Parts
{
	public enum GxSDTStructureItemType
	{
		Level,
		Item
	}
}
