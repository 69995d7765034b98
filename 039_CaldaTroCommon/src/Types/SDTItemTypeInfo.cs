using CaldaTro.Common.Parts.SDT;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// The type of a member of an SDT structure, referenced by the item's own entity in the module
	/// of its SDT, the same reference StructureInfoProvider gives SDT members.
	/// </summary>
	public class SDTItemTypeInfo : StructuredTypeInfo
	{
		readonly SDTItem m_SDTItem;

		public SDTItemTypeInfo(SDTItem item)
			: base(item.SDT.Module, new StructureTypeReference(item.ItemEntity.Type, item.ItemEntity.Id), item.Name, item.IsCollection)
		{
			m_SDTItem = item;
			m_Item = item;
		}

		public SDTItem Item
		{
			get { return m_SDTItem; }
		}
	}
}
