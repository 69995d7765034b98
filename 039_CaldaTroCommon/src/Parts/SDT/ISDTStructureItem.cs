using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Parts.SDT
{
	/// <summary>
	/// A member or a level of an SDT structure: the stored entity behind it and the SDT that
	/// holds it.
	/// </summary>
	public interface ISDTStructureItem : IStructureItem
	{
		SDTEntity ItemEntity { get; }
		CaldaTro.Common.Objects.SDT SDT { get; }
	}
}
