namespace CaldaTro.Common.Parts.SDT
{
	/// <summary>
	/// A level or an item of a structured data type's structure.
	/// </summary>
	public interface ISDTStructureItem : Jalnora.Common.Helpers.Structure.IStructureItem
	{
		new string Name { get; set; }
		string Description { get; }
		CaldaTro.Common.Objects.SDT SDT { get; }
		SDTStructurePart SDTStructure { get; }
		SDTEntity ItemEntity { get; }
		bool IsCollection { get; }
		string CollectionItemName { get; }
	}
}
