using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// The type an external object defines; its members are the external object's structure.
	/// </summary>
	public class ExternalObjectTypeInfo : StructuredTypeInfo
	{
		public ExternalObjectTypeInfo(Module module, StructureTypeReference key, string name)
			: base(module, key, name)
		{
		}

		protected override eDBType GetInfoType()
		{
			eDBType infoType = eDBType.GX_EXTERNAL_OBJECT;
			LoadItem(ref infoType);
			return infoType;
		}
	}
}
