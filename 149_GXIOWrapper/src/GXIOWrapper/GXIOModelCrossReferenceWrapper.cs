using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace GXIOWrapper
{
	/// <summary>
	/// The cross-reference scan that OnReadFirstUdmModel(_ToEntity) and OnReadNextUdmModel(_ToEntity) call: the
	/// native read is keyed by the record's leading fields (model, target entity, source entity), a null entity
	/// leaving its fields open (0). Null when no record is left.
	/// </summary>
	public partial class GXIOModelCrossReferenceWrapper
	{
		public static unsafe ModelCrossReferenceData OnReadFirst(UdmModelKey udmModel, UdmEntityKey toEntity, UdmEntityKey fromEntity)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			MdlXRef_FLSTR* record = null;
			int returnCode = Module1.ioc_ReadFNLModelCrossReference(udmModel.Id,
				toEntity == null ? 0 : toEntity.TypeKey.Id, toEntity == null ? 0 : toEntity.Id,
				fromEntity == null ? 0 : fromEntity.TypeKey.Id, fromEntity == null ? 0 : fromEntity.Id, 0, 0, &record);
			if (returnCode != 0 || record == null)
				return null;
			return CTreeStructures.StructureLoader.GetModelCrossReference(udmModel.KB, record);
		}

		public static unsafe ModelCrossReferenceData OnReadNext(UdmModelKey udmModel, UdmEntityKey toEntity, UdmEntityKey fromEntity)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			MdlXRef_FLSTR* record = null;
			int returnCode = Module1.ioc_ReadNEXTModelCrossReference(&record);
			if (returnCode != 0 || record == null)
				return null;
			return CTreeStructures.StructureLoader.GetModelCrossReference(udmModel.KB, record);
		}
	}
}
