using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// The type of a structured data type (SDT), referenced by the SDT's own key in its module,
	/// so its members are the SDT's top-level items.
	/// </summary>
	public class SDTTypeInfo : StructuredTypeInfo
	{
		public SDTTypeInfo(SDT sdt)
			: base(sdt.Module, new StructureTypeReference(sdt.Type, sdt.Id), sdt.Name)
		{
		}
	}
}
