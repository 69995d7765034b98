// The record wrappers' reads and writes that 152's mappers call (the rest of the decompiled GXIOWrapper): each
// selects the KB location, fills a record of the c-tree layout (StructureLoader) and calls the native function of
// the job (Module1). A native write that fails raises CTreeException with its code; a read that finds no record
// (or one outside the asked key) gives null.
using System;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using CTreeStructures;

namespace GXIOWrapper
{
	public partial class GXIOUdmModelWrapper
	{
		public static unsafe void Insert(UdmModelData data)
		{
			// None of the native functions takes a KB argument, so the KB location is selected
			// before the record is built and the call is made; every method in these wrappers
			// starts this way.
			ISAMManager.SetCurrentKBLocation(data.KB);
			// The record is built in a 1024-byte buffer that the using block disposes once the
			// native call returns, whether or not Records.Check throws.
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MDL_FLSTR* record = (MDL_FLSTR*)buffer.Pointer;
				// StructureLoader copies the data's fields into the record in the layout the
				// native function receives.
				StructureLoader.SetUdmModel(data, record);
				// A nonzero result makes Records.Check throw with this method's name as its label;
				// zero returns normally.
				Records.Check(Module1.ioc_AddUdmModel(record), "GXIOUdmModelWrapper.Insert");
			}
		}

		public static unsafe void Update(UdmModelData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MDL_FLSTR* record = (MDL_FLSTR*)buffer.Pointer;
				StructureLoader.SetUdmModel(data, record);
				// Update and Delete fill the full record exactly as Insert does and differ only in
				// the native function called.
				Records.Check(Module1.ioc_UpdateUdmModel(record), "GXIOUdmModelWrapper.Update");
			}
		}

		public static unsafe void Delete(UdmModelData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MDL_FLSTR* record = (MDL_FLSTR*)buffer.Pointer;
				StructureLoader.SetUdmModel(data, record);
				// Delete sends the whole record built from data, not a separate key.
				Records.Check(Module1.ioc_DeleteUdmModel(record), "GXIOUdmModelWrapper.Delete");
			}
		}

		public static unsafe UdmModelData Get(UdmModelKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.KB);
			// The native read points record at the record it found; this method allocates and
			// disposes nothing.
			MDL_FLSTR* record = null;
			// Null comes back when the read fails, gives no record, or gives a record with a
			// different id: the int at offset 0 must equal key.Id, so a record with id 9 returned
			// for a request for 7 gives null.
			if (Module1.ioc_ReadFNLUdmModel(key.Id, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == key.Id))
				return null;
			// The result is tagged with key.KB, the KB just selected.
			return StructureLoader.GetUdmModel(key.KB, record);
		}

		public static unsafe UdmModelData OnReadFirst(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			MDL_FLSTR* record = null;
			// With zero for the id and no key check, whatever record the native read yields first
			// starts a walk over the whole KB; each result is tagged with the kB passed in.
			if (Module1.ioc_ReadFNLUdmModel(0, &record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetUdmModel(kB, record);
		}

		public static unsafe UdmModelData OnReadNext(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			MDL_FLSTR* record = null;
			// No key is passed: the read continues from where the native layer's last read of
			// model records left off, so it follows OnReadFirst or an earlier OnReadNext. A failed
			// read or null pointer ends the walk with null.
			if (Module1.ioc_ReadNEXTUdmModel(&record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetUdmModel(kB, record);
		}

		public static unsafe void RestorePosition(GXIOUdmModelWrapper.GXIOUdmModelWrapperPosition position)
		{
			// The KB comes from the saved Data, so position.Data must carry the KB that the
			// restore applies to.
			ISAMManager.SetCurrentKBLocation(position.Data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MDL_FLSTR* record = (MDL_FLSTR*)buffer.Pointer;
				// The saved Data is turned back into a record and handed, with the saved Offset,
				// to the native restore call; its result is not checked.
				StructureLoader.SetUdmModel(position.Data, record);
				Module1.mdl_RestorePos(position.Offset, record, 0);
			}
		}
	}

	public partial class GXIOUdmEntityWrapper
	{
		public static unsafe void Insert(UdmEntityData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				// Same build-and-check steps as the model wrapper, with an Entity_FLSTR record
				// filled by SetUdmEntity.
				Entity_FLSTR* record = (Entity_FLSTR*)buffer.Pointer;
				StructureLoader.SetUdmEntity(data, record);
				Records.Check(Module1.ioc_AddUdmEntity(record), "GXIOUdmEntityWrapper.Insert");
			}
		}

		public static unsafe void Update(UdmEntityData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				Entity_FLSTR* record = (Entity_FLSTR*)buffer.Pointer;
				StructureLoader.SetUdmEntity(data, record);
				Records.Check(Module1.ioc_UpdateUdmEntity(record), "GXIOUdmEntityWrapper.Update");
			}
		}

		public static unsafe void Delete(UdmEntityData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				Entity_FLSTR* record = (Entity_FLSTR*)buffer.Pointer;
				StructureLoader.SetUdmEntity(data, record);
				Records.Check(Module1.ioc_DeleteUdmEntity(record), "GXIOUdmEntityWrapper.Delete");
			}
		}

		public static unsafe UdmEntityData Get(UdmEntityKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.KB);
			Entity_FLSTR* record = null;
			// An entity key has two ints: the type id at offset 0 and the entity id at offset 4
			// must both match. A read giving type 3, id 8 for a request for type 3, id 7 returns
			// null.
			if (Module1.ioc_ReadFNLUdmEntity(key.TypeKey.Id, key.Id, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == key.TypeKey.Id && *(int*)((byte*)record + 4) == key.Id))
				return null;
			return StructureLoader.GetUdmEntity(key.KB, record);
		}

		public static unsafe UdmEntityData OnReadFirstKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			Entity_FLSTR* record = null;
			// Both key parts are zero and nothing is compared, so this starts a walk over every
			// entity of the KB that OnReadNextKB continues.
			if (Module1.ioc_ReadFNLUdmEntity(0, 0, &record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetUdmEntity(kB, record);
		}

		public static unsafe UdmEntityData OnReadNextKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			Entity_FLSTR* record = null;
			// Continues the KB-wide entity walk from the last native read of entity records; with
			// no key to stop at, only a failed read or null pointer ends it.
			if (Module1.ioc_ReadNEXTUdmEntity(&record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetUdmEntity(kB, record);
		}

		public static unsafe void RestorePosition(GXIOUdmEntityWrapper.GXIOUdmEntityWrapperPosition position)
		{
			// The restore uses the Data's KB, a record rebuilt from the Data and the saved Offset,
			// and ignores the native result.
			ISAMManager.SetCurrentKBLocation(position.Data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				Entity_FLSTR* record = (Entity_FLSTR*)buffer.Pointer;
				StructureLoader.SetUdmEntity(position.Data, record);
				Module1.entity_RestorePos(position.Offset, record, 0);
			}
		}
	}

	public partial class GXIOEntityTypeWrapper
	{
		public static unsafe void Insert(EntityTypeData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				Type_FLSTR* record = (Type_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityType(data, record);
				Records.Check(Module1.ioc_AddEntityType(record), "GXIOEntityTypeWrapper.Insert");
			}
		}

		public static unsafe void Update(EntityTypeData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				Type_FLSTR* record = (Type_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityType(data, record);
				Records.Check(Module1.ioc_UpdateEntityType(record), "GXIOEntityTypeWrapper.Update");
			}
		}

		public static unsafe void Delete(EntityTypeData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				Type_FLSTR* record = (Type_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityType(data, record);
				Records.Check(Module1.ioc_DeleteEntityType(record), "GXIOEntityTypeWrapper.Delete");
			}
		}

		public static unsafe EntityTypeData Get(EntityTypeKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.KB);
			Type_FLSTR* record = null;
			// The type record is keyed by a single id at offset 0, checked like the model
			// record's.
			if (Module1.ioc_ReadFNLEntityType(key.Id, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == key.Id))
				return null;
			return StructureLoader.GetEntityType(key.KB, record);
		}

		public static unsafe EntityTypeData OnReadFirst(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			Type_FLSTR* record = null;
			// Id 0 with no check starts the KB-wide walk of entity types.
			if (Module1.ioc_ReadFNLEntityType(0, &record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetEntityType(kB, record);
		}

		public static unsafe EntityTypeData OnReadNext(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			Type_FLSTR* record = null;
			// Walks on from the last type record read; a nonzero result or null pointer ends it.
			if (Module1.ioc_ReadNEXTEntityType(&record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetEntityType(kB, record);
		}

		public static unsafe void RestorePosition(GXIOEntityTypeWrapper.GXIOEntityTypeWrapperPosition position)
		{
			ISAMManager.SetCurrentKBLocation(position.Data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				Type_FLSTR* record = (Type_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityType(position.Data, record);
				Module1.type_RestorePos(position.Offset, record, 0);
			}
		}
	}

	public partial class GXIOModelEntityVersionWrapper
	{
		public static unsafe void Insert(ModelEntityVersionData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntVer_FLSTR* record = (MdlEntVer_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityVersion(data, record);
				Records.Check(Module1.ioc_AddModelEntityVersion(record), "GXIOModelEntityVersionWrapper.Insert");
			}
		}

		public static unsafe void Update(ModelEntityVersionData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntVer_FLSTR* record = (MdlEntVer_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityVersion(data, record);
				Records.Check(Module1.ioc_UpdateModelEntityVersion(record), "GXIOModelEntityVersionWrapper.Update");
			}
		}

		public static unsafe void Delete(ModelEntityVersionData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntVer_FLSTR* record = (MdlEntVer_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityVersion(data, record);
				Records.Check(Module1.ioc_DeleteModelEntityVersion(record), "GXIOModelEntityVersionWrapper.Delete");
			}
		}

		public static unsafe ModelEntityVersionData Get(ModelEntityVersionKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.KB);
			MdlEntVer_FLSTR* record = null;
			// The key is model id, entity type id and entity id, compared at offsets 0, 4 and 8 in
			// that order; the entity type id comes through UdmEntityKey.TypeKey.
			if (Module1.ioc_ReadFNLModelEntityVersion(key.UdmModelKey.Id, key.UdmEntityKey.TypeKey.Id, key.UdmEntityKey.Id, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == key.UdmModelKey.Id && *(int*)((byte*)record + 4) == key.UdmEntityKey.TypeKey.Id && *(int*)((byte*)record + 8) == key.UdmEntityKey.Id))
				return null;
			return StructureLoader.GetModelEntityVersion(key.KB, record);
		}

		public static unsafe ModelEntityVersionData OnReadFirstKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			MdlEntVer_FLSTR* record = null;
			// Three zeros and no check begin the walk over every model entity version in the KB.
			if (Module1.ioc_ReadFNLModelEntityVersion(0, 0, 0, &record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetModelEntityVersion(kB, record);
		}

		public static unsafe ModelEntityVersionData OnReadNextKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			MdlEntVer_FLSTR* record = null;
			// Continues that walk with no key; the first failed read or null pointer ends it with
			// null.
			if (Module1.ioc_ReadNEXTModelEntityVersion(&record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetModelEntityVersion(kB, record);
		}

		public static unsafe void DeleteByUdmModel(UdmModelKey udmModel)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			using (Records.Buffer key = new Records.Buffer(64))
			{
				// Only the model id goes into the 64-byte key buffer, which the native delete
				// receives as a primary-key struct; a nonzero result throws through Records.Check.
				Records.Ints(key.Pointer, udmModel.Id);
				Records.Check(Module1.mdlentver_delete_ModelId((MdlEntVer_PrimaryKey_s*)key.Pointer), "DeleteByUdmModel");
			}
		}

		public static unsafe void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
		{
			// Only the source KB is selected, so destUdmModel.KB plays no part and the copy runs
			// within the source's KB.
			ISAMManager.SetCurrentKBLocation(srcUdmModel.KB);
			using (Records.Buffer source = new Records.Buffer(64))
			using (Records.Buffer destination = new Records.Buffer(64))
			{
				// Each key buffer carries just its model id; the native copy receives the source
				// first, then the destination.
				Records.Ints(source.Pointer, srcUdmModel.Id);
				Records.Ints(destination.Pointer, destUdmModel.Id);
				Records.Check(Module1.mdlentver_copy_ModelId((MdlEntVer_PrimaryKey_s*)source.Pointer, (MdlEntVer_PrimaryKey_s*)destination.Pointer), "CopyByUdmModel");
			}
		}

		public static unsafe void RestorePosition(GXIOModelEntityVersionWrapper.GXIOModelEntityVersionWrapperPosition position)
		{
			// The record is rebuilt from the saved Data and passed with the saved Offset to the
			// native restore, in the Data's KB; the result is ignored.
			ISAMManager.SetCurrentKBLocation(position.Data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntVer_FLSTR* record = (MdlEntVer_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityVersion(position.Data, record);
				Module1.mdlentver_RestorePos(position.Offset, record, 0);
			}
		}
	}

	public partial class GXIOEntityVersionCompositionWrapper
	{
		public static unsafe void Insert(EntityVersionCompositionData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				EntVerComp_FLSTR* record = (EntVerComp_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityVersionComposition(data, record);
				Records.Check(Module1.ioc_AddEntityVersionComposition(record), "GXIOEntityVersionCompositionWrapper.Insert");
			}
		}

		public static unsafe void Update(EntityVersionCompositionData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				EntVerComp_FLSTR* record = (EntVerComp_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityVersionComposition(data, record);
				Records.Check(Module1.ioc_UpdateEntityVersionComposition(record), "GXIOEntityVersionCompositionWrapper.Update");
			}
		}

		public static unsafe void Delete(EntityVersionCompositionData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				EntVerComp_FLSTR* record = (EntVerComp_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityVersionComposition(data, record);
				Records.Check(Module1.ioc_DeleteEntityVersionComposition(record), "GXIOEntityVersionCompositionWrapper.Delete");
			}
		}

		public static unsafe EntityVersionCompositionData Get(EntityVersionCompositionKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.KB);
			EntVerComp_FLSTR* record = null;
			// All six ints are compared: component type, entity and version at offsets 0, 4 and 8,
			// then compound type, entity and version at 12, 16 and 20.
			if (Module1.ioc_ReadFNLEntityVersionComposition(key.ComponentEntityTypeId, key.ComponentEntityId, key.ComponentEntityVersionId, key.CompoundEntityTypeId, key.CompoundEntityId, key.CompoundEntityVersionId, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == key.ComponentEntityTypeId && *(int*)((byte*)record + 4) == key.ComponentEntityId && *(int*)((byte*)record + 8) == key.ComponentEntityVersionId && *(int*)((byte*)record + 12) == key.CompoundEntityTypeId && *(int*)((byte*)record + 16) == key.CompoundEntityId && *(int*)((byte*)record + 20) == key.CompoundEntityVersionId))
				return null;
			return StructureLoader.GetEntityVersionComposition(key.KB, record);
		}

		public static unsafe EntityVersionCompositionData OnReadFirstKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			EntVerComp_FLSTR* record = null;
			// Six zeros and no check start a walk over every composition in the KB.
			if (Module1.ioc_ReadFNLEntityVersionComposition(0, 0, 0, 0, 0, 0, &record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetEntityVersionComposition(kB, record);
		}

		public static unsafe EntityVersionCompositionData OnReadNextKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			EntVerComp_FLSTR* record = null;
			// Unkeyed continuation of the KB-wide walk begun by OnReadFirstKB; it stops only on a
			// failed read or null pointer.
			if (Module1.ioc_ReadNEXTEntityVersionComposition(&record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetEntityVersionComposition(kB, record);
		}

		public static unsafe EntityVersionCompositionData OnReadFirst(EntityVersionKey componentEntityVersion)
		{
			ISAMManager.SetCurrentKBLocation(componentEntityVersion.KB);
			EntVerComp_FLSTR* record = null;
			// The component's three ids are given and the compound ones are zero. Only offsets 0
			// to 8 are checked, so any composition of this component version is accepted. Asking
			// for component 2/5/1 when the read yields 2/6/1 gives null.
			if (Module1.ioc_ReadFNLEntityVersionComposition(componentEntityVersion.EntityTypeId, componentEntityVersion.EntityId, componentEntityVersion.Id, 0, 0, 0, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == componentEntityVersion.EntityTypeId && *(int*)((byte*)record + 4) == componentEntityVersion.EntityId && *(int*)((byte*)record + 8) == componentEntityVersion.Id))
				return null;
			return StructureLoader.GetEntityVersionComposition(componentEntityVersion.KB, record);
		}

		public static unsafe EntityVersionCompositionData OnReadNext(EntityVersionKey componentEntityVersion)
		{
			ISAMManager.SetCurrentKBLocation(componentEntityVersion.KB);
			EntVerComp_FLSTR* record = null;
			// The next record is read without a key, and the same three component ids are checked,
			// so the walk stops with null at the first composition of another component version.
			if (Module1.ioc_ReadNEXTEntityVersionComposition(&record) != 0 || record == null || !(*(int*)((byte*)record + 0) == componentEntityVersion.EntityTypeId && *(int*)((byte*)record + 4) == componentEntityVersion.EntityId && *(int*)((byte*)record + 8) == componentEntityVersion.Id))
				return null;
			return StructureLoader.GetEntityVersionComposition(componentEntityVersion.KB, record);
		}

		/// <summary>
		/// The compositions whose compound is this entity version: the native call keeps the compound key and fills the record.
		/// </summary>
		public static unsafe EntityVersionCompositionData OnReadFirstCompoundEntityVersion(EntityVersionKey compoundEntityVersion)
		{
			ISAMManager.SetCurrentKBLocation(compoundEntityVersion.KB);
			// Unlike the other reads, the native call fills a buffer supplied here instead of
			// returning a pointer, so the record is converted inside the using block, before the
			// buffer is disposed.
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				EntVerComp_FLSTR* record = (EntVerComp_FLSTR*)buffer.Pointer;
				// No key is compared in managed code; a nonzero native result is the only way this
				// returns null.
				if (Module1.ioc_ReadFNLEntityVersionComposition_Compound(compoundEntityVersion.EntityTypeId, compoundEntityVersion.EntityId, compoundEntityVersion.Id, record) != 0)
					return null;
				return StructureLoader.GetEntityVersionComposition(compoundEntityVersion.KB, record);
			}
		}

		public static unsafe EntityVersionCompositionData OnReadNextCompoundEntityVersion(EntityVersionKey compoundEntityVersion)
		{
			ISAMManager.SetCurrentKBLocation(compoundEntityVersion.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				EntVerComp_FLSTR* record = (EntVerComp_FLSTR*)buffer.Pointer;
				// The compound key is passed again on every next read, and again only the native
				// result decides null.
				if (Module1.ioc_ReadNEXTEntityVersionComposition_Compound(compoundEntityVersion.EntityTypeId, compoundEntityVersion.EntityId, compoundEntityVersion.Id, record) != 0)
					return null;
				return StructureLoader.GetEntityVersionComposition(compoundEntityVersion.KB, record);
			}
		}

		public static unsafe void RestorePosition(GXIOEntityVersionCompositionWrapper.GXIOEntityVersionCompositionWrapperPosition position)
		{
			ISAMManager.SetCurrentKBLocation(position.Data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				EntVerComp_FLSTR* record = (EntVerComp_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityVersionComposition(position.Data, record);
				Module1.entvercomp_RestorePos(position.Offset, record, 0);
			}
		}
	}

	public partial class GXIOEntityPropertyWrapper
	{
		public static unsafe void Insert(EntityPropertyData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			// The buffer is 16 bytes plus the property length from StructureLoader, and that same
			// length goes to the native call as a uint; a length of 40 gives a 56-byte buffer and
			// passes 40.
			using (Records.Buffer buffer = new Records.Buffer(16 + StructureLoader.EntityPropertyLength(data)))
			{
				EntProp_FLSTR* record = (EntProp_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityPropertyWithValue(data, record);
				Records.Check(Module1.ioc_AddEntityProperty(record, (uint)StructureLoader.EntityPropertyLength(data)), "GXIOEntityPropertyWrapper.Insert");
			}
		}

		public static unsafe void Update(EntityPropertyData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(16 + StructureLoader.EntityPropertyLength(data)))
			{
				EntProp_FLSTR* record = (EntProp_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityPropertyWithValue(data, record);
				// Update sizes and fills the buffer exactly as Insert, value included, and passes
				// the same length.
				Records.Check(Module1.ioc_UpdateEntityProperty(record, (uint)StructureLoader.EntityPropertyLength(data)), "GXIOEntityPropertyWrapper.Update");
			}
		}

		public static unsafe void Delete(EntityPropertyData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(16 + StructureLoader.EntityPropertyLength(data)))
			{
				EntProp_FLSTR* record = (EntProp_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityPropertyWithValue(data, record);
				// Delete builds the full record with its value but passes no length to the native
				// call.
				Records.Check(Module1.ioc_DeleteEntityProperty(record), "GXIOEntityPropertyWrapper.Delete");
			}
		}

		public static unsafe EntityPropertyData Get(EntityPropertyKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.KB);
			EntProp_FLSTR* record = null;
			// Keyed by model, entity type, entity and property ids at offsets 0, 4, 8 and 12; all
			// four must match or the result is null.
			if (Module1.ioc_ReadFNLEntityProperty(key.ModelId, key.EntityTypeId, key.EntityId, key.PropertyId, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == key.ModelId && *(int*)((byte*)record + 4) == key.EntityTypeId && *(int*)((byte*)record + 8) == key.EntityId && *(int*)((byte*)record + 12) == key.PropertyId))
				return null;
			return StructureLoader.GetEntityProperty(key.KB, record);
		}

		public static unsafe EntityPropertyData OnReadFirstKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			EntProp_FLSTR* record = null;
			// Four zeros and no check begin the walk over all properties of the KB, continued by
			// OnReadNextKB.
			if (Module1.ioc_ReadFNLEntityProperty(0, 0, 0, 0, &record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetEntityProperty(kB, record);
		}

		public static unsafe EntityPropertyData OnReadNextKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			EntProp_FLSTR* record = null;
			if (Module1.ioc_ReadNEXTEntityProperty(&record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetEntityProperty(kB, record);
		}

		public static unsafe void DeleteByUdmModel(UdmModelKey udmModel)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			using (Records.Buffer key = new Records.Buffer(64))
			{
				// Only the model id fills the key, so the native delete gets a one-part key;
				// DeleteByUdmModel_UdmEntity narrows it with the entity.
				Records.Ints(key.Pointer, udmModel.Id);
				Records.Check(Module1.entprop_delete_ModelId((EntProp_PrimaryKey_s*)key.Pointer), "DeleteByUdmModel");
			}
		}

		public static unsafe void DeleteByUdmModel_UdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			using (Records.Buffer key = new Records.Buffer(64))
			{
				// The key buffer holds model id, entity type id and entity id in that order, a
				// three-part key instead of the model id alone.
				Records.Ints(key.Pointer, udmModel.Id, udmEntity.TypeKey.Id, udmEntity.Id);
				Records.Check(Module1.entprop_delete_ModelIdTypeIdEntityId((EntProp_PrimaryKey_s*)key.Pointer), "DeleteByUdmModel_UdmEntity");
			}
		}

		public static unsafe void RestorePosition(GXIOEntityPropertyWrapper.GXIOEntityPropertyWrapperPosition position)
		{
			ISAMManager.SetCurrentKBLocation(position.Data.KB);
			using (Records.Buffer buffer = new Records.Buffer(16))
			{
				EntProp_FLSTR* record = (EntProp_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityPropertyWithValue(position.Data, record);
				Module1.entprop_RestorePos(position.Offset, record, 0);
			}
		}
	}

	public partial class GXIOEntityVersionWrapper
	{
		public static unsafe void Insert(EntityVersionData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			// The buffer is 1024 bytes plus EntityVersionLength, while the native call gets only
			// EntityVersionLength: with a length of 200 the buffer is 1224 bytes and 200 is
			// passed.
			using (Records.Buffer buffer = new Records.Buffer(1024 + StructureLoader.EntityVersionLength(data)))
			{
				EntityVersion_FLSTR* record = (EntityVersion_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityVersion(data, record);
				Records.Check(Module1.ioc_AddEntityVersion(record, (uint)StructureLoader.EntityVersionLength(data)), "GXIOEntityVersionWrapper.Insert");
			}
		}

		public static unsafe void Update(EntityVersionData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024 + StructureLoader.EntityVersionLength(data)))
			{
				EntityVersion_FLSTR* record = (EntityVersion_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityVersion(data, record);
				// Update sizes the buffer and length exactly as Insert does.
				Records.Check(Module1.ioc_UpdateEntityVersion(record, (uint)StructureLoader.EntityVersionLength(data)), "GXIOEntityVersionWrapper.Update");
			}
		}

		public static unsafe void Delete(EntityVersionData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024 + StructureLoader.EntityVersionLength(data)))
			{
				EntityVersion_FLSTR* record = (EntityVersion_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityVersion(data, record);
				// Delete uses the same 1024-plus-length buffer as Insert but passes no length.
				Records.Check(Module1.ioc_DeleteEntityVersion(record), "GXIOEntityVersionWrapper.Delete");
			}
		}

		public static unsafe EntityVersionData Get(EntityVersionKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.KB);
			EntityVersion_FLSTR* record = null;
			// The key is entity type id, entity id and version id at offsets 0, 4 and 8.
			if (Module1.ioc_ReadFNLEntityVersion(key.EntityTypeId, key.EntityId, key.Id, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == key.EntityTypeId && *(int*)((byte*)record + 4) == key.EntityId && *(int*)((byte*)record + 8) == key.Id))
				return null;
			return StructureLoader.GetEntityVersion(key.KB, record);
		}

		public static unsafe EntityVersionData OnReadFirstKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			EntityVersion_FLSTR* record = null;
			// Three zeros start an unchecked walk over every entity version in the KB.
			if (Module1.ioc_ReadFNLEntityVersion(0, 0, 0, &record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetEntityVersion(kB, record);
		}

		public static unsafe EntityVersionData OnReadNextKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			EntityVersion_FLSTR* record = null;
			if (Module1.ioc_ReadNEXTEntityVersion(&record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetEntityVersion(kB, record);
		}

		public static unsafe void DeleteByUdmEntity(UdmEntityKey udmEntity)
		{
			ISAMManager.SetCurrentKBLocation(udmEntity.KB);
			using (Records.Buffer key = new Records.Buffer(64))
			{
				// Type id then entity id go into the key buffer, so the native delete gets the
				// entity's two-part key with no version id.
				Records.Ints(key.Pointer, udmEntity.TypeKey.Id, udmEntity.Id);
				Records.Check(Module1.entityversion_delete_TypeIdEntityId((EntityVersion_PrimaryKey_s*)key.Pointer), "DeleteByUdmEntity");
			}
		}

		public static unsafe void RestorePosition(GXIOEntityVersionWrapper.GXIOEntityVersionWrapperPosition position)
		{
			ISAMManager.SetCurrentKBLocation(position.Data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				EntityVersion_FLSTR* record = (EntityVersion_FLSTR*)buffer.Pointer;
				StructureLoader.SetEntityVersion(position.Data, record);
				Module1.entityversion_RestorePos(position.Offset, record, 0);
			}
		}
	}

	public partial class GXIOModelCrossReferenceWrapper
	{
		public static unsafe void Insert(ModelCrossReferenceData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlXRef_FLSTR* record = (MdlXRef_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelCrossReference(data, record);
				Records.Check(Module1.ioc_AddModelCrossReference(record), "GXIOModelCrossReferenceWrapper.Insert");
			}
		}

		public static unsafe void Update(ModelCrossReferenceData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlXRef_FLSTR* record = (MdlXRef_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelCrossReference(data, record);
				Records.Check(Module1.ioc_UpdateModelCrossReference(record), "GXIOModelCrossReferenceWrapper.Update");
			}
		}

		public static unsafe void Delete(ModelCrossReferenceData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlXRef_FLSTR* record = (MdlXRef_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelCrossReference(data, record);
				Records.Check(Module1.ioc_DeleteModelCrossReference(record), "GXIOModelCrossReferenceWrapper.Delete");
			}
		}

		public static unsafe ModelCrossReferenceData Get(ModelCrossReferenceKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.KB);
			MdlXRef_FLSTR* record = null;
			// The seven-int key lays out the model id at 0, ToEntityTypeId and ToEntityId at 4 and
			// 8, FromEntityTypeId and FromEntityId at 12 and 16, LinkType at 20 and
			// LinkTypeDetailId at 24; all seven must match.
			if (Module1.ioc_ReadFNLModelCrossReference(key.ModelId, key.ToEntityTypeId, key.ToEntityId, key.FromEntityTypeId, key.FromEntityId, key.LinkType, key.LinkTypeDetailId, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == key.ModelId && *(int*)((byte*)record + 4) == key.ToEntityTypeId && *(int*)((byte*)record + 8) == key.ToEntityId && *(int*)((byte*)record + 12) == key.FromEntityTypeId && *(int*)((byte*)record + 16) == key.FromEntityId && *(int*)((byte*)record + 20) == key.LinkType && *(int*)((byte*)record + 24) == key.LinkTypeDetailId))
				return null;
			return StructureLoader.GetModelCrossReference(key.KB, record);
		}

		public static unsafe ModelCrossReferenceData OnReadFirstKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			MdlXRef_FLSTR* record = null;
			// Seven zeros and no check start the walk over every cross reference in the KB.
			if (Module1.ioc_ReadFNLModelCrossReference(0, 0, 0, 0, 0, 0, 0, &record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetModelCrossReference(kB, record);
		}

		public static unsafe ModelCrossReferenceData OnReadNextKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			MdlXRef_FLSTR* record = null;
			if (Module1.ioc_ReadNEXTModelCrossReference(&record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetModelCrossReference(kB, record);
		}

		public static unsafe ModelCrossReferenceData OnReadFirstUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			MdlXRef_FLSTR* record = null;
			// Only the model id at offset 0 and the From entity at 12 and 16 are compared,
			// skipping the To fields at 4 and 8, so every reference from this entity in this model
			// matches whatever it points to.
			if (Module1.ioc_ReadFNLModelCrossReference_FromEntity(udmModel.Id, fromEntity.TypeKey.Id, fromEntity.Id, &record) != 0 || record == null || !(*(int*)record == udmModel.Id && *(int*)((byte*)record + 12) == fromEntity.TypeKey.Id && *(int*)((byte*)record + 16) == fromEntity.Id))
				return null;
			return StructureLoader.GetModelCrossReference(udmModel.KB, record);
		}

		public static unsafe ModelCrossReferenceData OnReadNextUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			MdlXRef_FLSTR* record = null;
			// The next read takes the same model and From entity, and the same three fields are
			// checked, ending the walk with null at the first reference from another entity.
			if (Module1.ioc_ReadNEXTModelCrossReference_FromEntity(udmModel.Id, fromEntity.TypeKey.Id, fromEntity.Id, &record) != 0 || record == null || !(*(int*)record == udmModel.Id && *(int*)((byte*)record + 12) == fromEntity.TypeKey.Id && *(int*)((byte*)record + 16) == fromEntity.Id))
				return null;
			return StructureLoader.GetModelCrossReference(udmModel.KB, record);
		}

		public static unsafe void DeleteByUdmModel(UdmModelKey udmModel)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			using (Records.Buffer key = new Records.Buffer(64))
			{
				Records.Ints(key.Pointer, udmModel.Id);
				// The model id alone fills the key, so this native delete receives a one-part key,
				// unlike the To and From variants.
				Records.Check(Module1.mdlxref_delete_ModelId((MdlXRef_PrimaryKey_s*)key.Pointer), "DeleteByUdmModel");
			}
		}

		public static unsafe void DeleteByUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			using (Records.Buffer key = new Records.Buffer(64))
			{
				Records.Ints(key.Pointer, udmModel.Id, toEntity.TypeKey.Id, toEntity.Id);
				// The To delete gets a primary-key struct holding the model, To type and To entity
				// ids.
				Records.Check(Module1.mdlxref_delete_ModelIdToTypeIdToEntityId((MdlXRef_PrimaryKey_s*)key.Pointer), "DeleteByUdmModel_ToEntity");
			}
		}

		public static unsafe void DeleteByUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			using (Records.Buffer key = new Records.Buffer(64))
			{
				Records.Ints(key.Pointer, udmModel.Id, fromEntity.TypeKey.Id, fromEntity.Id);
				// The same three ids are cast to the from-entity key struct here, so the native
				// delete receives them as the From fields.
				Records.Check(Module1.mdlxref_delete_fromentity((MdlXRef_FromEntityXRef_s*)key.Pointer), "DeleteByUdmModel_FromEntity");
			}
		}

		public static unsafe void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
		{
			// As with the other copies, only the source KB is selected.
			ISAMManager.SetCurrentKBLocation(srcUdmModel.KB);
			using (Records.Buffer source = new Records.Buffer(64))
			using (Records.Buffer destination = new Records.Buffer(64))
			{
				Records.Ints(source.Pointer, srcUdmModel.Id);
				Records.Ints(destination.Pointer, destUdmModel.Id);
				// The native copy gets the source, then the destination key, each holding just its
				// model id.
				Records.Check(Module1.mdlxref_copy_ModelId((MdlXRef_PrimaryKey_s*)source.Pointer, (MdlXRef_PrimaryKey_s*)destination.Pointer), "CopyByUdmModel");
			}
		}

		public static unsafe void RestorePosition(GXIOModelCrossReferenceWrapper.GXIOModelCrossReferenceWrapperPosition position)
		{
			ISAMManager.SetCurrentKBLocation(position.Data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlXRef_FLSTR* record = (MdlXRef_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelCrossReference(position.Data, record);
				Module1.mdlxref_RestorePos(position.Offset, record, 0);
			}
		}
	}

	public partial class GXIOModelEntityHistoryWrapper
	{
		public static unsafe void Insert(ModelEntityHistoryData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntHistory_FLSTR* record = (MdlEntHistory_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityHistory(data, record);
				Records.Check(Module1.ioc_AddModelEntityHistory(record), "GXIOModelEntityHistoryWrapper.Insert");
			}
		}

		public static unsafe void Update(ModelEntityHistoryData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntHistory_FLSTR* record = (MdlEntHistory_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityHistory(data, record);
				Records.Check(Module1.ioc_UpdateModelEntityHistory(record), "GXIOModelEntityHistoryWrapper.Update");
			}
		}

		public static unsafe void Delete(ModelEntityHistoryData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntHistory_FLSTR* record = (MdlEntHistory_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityHistory(data, record);
				Records.Check(Module1.ioc_DeleteModelEntityHistory(record), "GXIOModelEntityHistoryWrapper.Delete");
			}
		}

		public static unsafe ModelEntityHistoryData Get(ModelEntityHistoryKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.KB);
			MdlEntHistory_FLSTR* record = null;
			// Keyed by model, entity type, entity and history entry ids at offsets 0, 4, 8 and 12.
			if (Module1.ioc_ReadFNLModelEntityHistory(key.ModelId, key.EntityTypeId, key.EntityId, key.HistoryEntryId, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == key.ModelId && *(int*)((byte*)record + 4) == key.EntityTypeId && *(int*)((byte*)record + 8) == key.EntityId && *(int*)((byte*)record + 12) == key.HistoryEntryId))
				return null;
			return StructureLoader.GetModelEntityHistory(key.KB, record);
		}

		public static unsafe ModelEntityHistoryData OnReadFirstKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			MdlEntHistory_FLSTR* record = null;
			// Starts the KB-wide walk that OnReadNextKB continues.
			if (Module1.ioc_ReadFNLModelEntityHistory(0, 0, 0, 0, &record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetModelEntityHistory(kB, record);
		}

		public static unsafe ModelEntityHistoryData OnReadNextKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			MdlEntHistory_FLSTR* record = null;
			// Continues the KB-wide history walk without a key; a failed read or null pointer ends
			// it.
			if (Module1.ioc_ReadNEXTModelEntityHistory(&record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetModelEntityHistory(kB, record);
		}

		public static unsafe void RestorePosition(GXIOModelEntityHistoryWrapper.GXIOModelEntityHistoryWrapperPosition position)
		{
			ISAMManager.SetCurrentKBLocation(position.Data.KB);
			// The restore runs in the saved Data's KB, with a record rebuilt from it and the saved
			// Offset; the native result is ignored.
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntHistory_FLSTR* record = (MdlEntHistory_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityHistory(position.Data, record);
				Module1.mdlenthistory_RestorePos(position.Offset, record, 0);
			}
		}
	}

	public partial class GXIOModelEntityOutputWrapper
	{
		public static unsafe void Insert(ModelEntityOutputData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			// The buffer is 28 bytes plus the output's Data length, or 28 alone when Data is null:
			// 100 data bytes make it 128. The native call takes its length from
			// ModelEntityOutputLength instead.
			using (Records.Buffer buffer = new Records.Buffer(28 + (int)(data.Data == null ? 0 : data.Data.Length)))
			{
				MdlEntOut_FLSTR* record = (MdlEntOut_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityOutput(data, record);
				Records.Check(Module1.ioc_AddModelEntityOutput(record, (uint)StructureLoader.ModelEntityOutputLength(data)), "GXIOModelEntityOutputWrapper.Insert");
			}
		}

		public static unsafe void Update(ModelEntityOutputData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(28 + (int)(data.Data == null ? 0 : data.Data.Length)))
			{
				MdlEntOut_FLSTR* record = (MdlEntOut_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityOutput(data, record);
				// Update builds the buffer and passes the length exactly as Insert does.
				Records.Check(Module1.ioc_UpdateModelEntityOutput(record, (uint)StructureLoader.ModelEntityOutputLength(data)), "GXIOModelEntityOutputWrapper.Update");
			}
		}

		public static unsafe void Delete(ModelEntityOutputData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(28 + (int)(data.Data == null ? 0 : data.Data.Length)))
			{
				MdlEntOut_FLSTR* record = (MdlEntOut_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityOutput(data, record);
				// Delete sizes the buffer like Insert but passes no length.
				Records.Check(Module1.ioc_DeleteModelEntityOutput(record), "GXIOModelEntityOutputWrapper.Delete");
			}
		}

		public static unsafe ModelEntityOutputData Get(ModelEntityOutputKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.KB);
			MdlEntOut_FLSTR* record = null;
			// Six ints are compared: model, entity type, entity, output entity version, output
			// type and output type version, at offsets 0 through 20.
			if (Module1.ioc_ReadFNLModelEntityOutput(key.ModelId, key.EntityTypeId, key.EntityId, key.OutputEntityVersionId, key.OutputTypeId, key.OutputTypeVersion, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == key.ModelId && *(int*)((byte*)record + 4) == key.EntityTypeId && *(int*)((byte*)record + 8) == key.EntityId && *(int*)((byte*)record + 12) == key.OutputEntityVersionId && *(int*)((byte*)record + 16) == key.OutputTypeId && *(int*)((byte*)record + 20) == key.OutputTypeVersion))
				return null;
			return StructureLoader.GetModelEntityOutput(key.KB, record);
		}

		public static unsafe ModelEntityOutputData OnReadFirstKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			MdlEntOut_FLSTR* record = null;
			// Six zeros and no check start the walk over all outputs in the KB.
			if (Module1.ioc_ReadFNLModelEntityOutput(0, 0, 0, 0, 0, 0, &record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetModelEntityOutput(kB, record);
		}

		public static unsafe ModelEntityOutputData OnReadNextKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			MdlEntOut_FLSTR* record = null;
			if (Module1.ioc_ReadNEXTModelEntityOutput(&record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetModelEntityOutput(kB, record);
		}

		public static unsafe ModelEntityOutputData OnReadFirst(UdmModelKey udmModel, EntityVersionKey entityVersion)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			MdlEntOut_FLSTR* record = null;
			// Model and entity version ids are given, with zeros for the output type and version.
			// Offsets 0 to 12 are checked, so every output of that entity version in the model is
			// accepted.
			if (Module1.ioc_ReadFNLModelEntityOutput(udmModel.Id, entityVersion.EntityTypeId, entityVersion.EntityId, entityVersion.Id, 0, 0, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == udmModel.Id && *(int*)((byte*)record + 4) == entityVersion.EntityTypeId && *(int*)((byte*)record + 8) == entityVersion.EntityId && *(int*)((byte*)record + 12) == entityVersion.Id))
				return null;
			return StructureLoader.GetModelEntityOutput(udmModel.KB, record);
		}

		public static unsafe ModelEntityOutputData OnReadNext(UdmModelKey udmModel, EntityVersionKey entityVersion)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			MdlEntOut_FLSTR* record = null;
			// The next read is unkeyed; checking the same four ints ends the walk at the first
			// output of another entity version or model.
			if (Module1.ioc_ReadNEXTModelEntityOutput(&record) != 0 || record == null || !(*(int*)((byte*)record + 0) == udmModel.Id && *(int*)((byte*)record + 4) == entityVersion.EntityTypeId && *(int*)((byte*)record + 8) == entityVersion.EntityId && *(int*)((byte*)record + 12) == entityVersion.Id))
				return null;
			return StructureLoader.GetModelEntityOutput(udmModel.KB, record);
		}

		public static unsafe void RestorePosition(GXIOModelEntityOutputWrapper.GXIOModelEntityOutputWrapperPosition position)
		{
			ISAMManager.SetCurrentKBLocation(position.Data.KB);
			using (Records.Buffer buffer = new Records.Buffer(28))
			{
				MdlEntOut_FLSTR* record = (MdlEntOut_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityOutput(position.Data, record);
				Module1.mdlentout_RestorePos(position.Offset, record, 0);
			}
		}
	}

	public partial class GXIOModelEntityToTableWrapper
	{
		public static unsafe void Insert(ModelEntityToTableData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntToTbl_FLSTR* record = (MdlEntToTbl_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityToTable(data, record);
				Records.Check(Module1.ioc_AddModelEntityToTable(record), "GXIOModelEntityToTableWrapper.Insert");
			}
		}

		public static unsafe void Update(ModelEntityToTableData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntToTbl_FLSTR* record = (MdlEntToTbl_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityToTable(data, record);
				Records.Check(Module1.ioc_UpdateModelEntityToTable(record), "GXIOModelEntityToTableWrapper.Update");
			}
		}

		public static unsafe void Delete(ModelEntityToTableData data)
		{
			ISAMManager.SetCurrentKBLocation(data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntToTbl_FLSTR* record = (MdlEntToTbl_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityToTable(data, record);
				Records.Check(Module1.ioc_DeleteModelEntityToTable(record), "GXIOModelEntityToTableWrapper.Delete");
			}
		}

		public static unsafe ModelEntityToTableData Get(ModelEntityToTableKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.KB);
			MdlEntToTbl_FLSTR* record = null;
			// TablePK goes to the native read as a text buffer from Records.Text, which is
			// disposed once the read and check are done.
			using (Records.Buffer tablePK = Records.Text(key.TablePK))
			{
				if (Module1.ioc_ReadFNLModelEntityToTable(key.ModelId, key.EntityTypeId, key.EntityId, key.TableId, tablePK.Pointer, &record) != 0 || record == null
					|| !(*(int*)record == key.ModelId && *(int*)((byte*)record + 4) == key.EntityTypeId && *(int*)((byte*)record + 8) == key.EntityId && *(int*)((byte*)record + 12) == key.TableId))
					return null;
			}
			return StructureLoader.GetModelEntityToTable(key.KB, record);
		}

		public static unsafe ModelEntityToTableData OnReadFirstUdmModel_TableId_TablePK(UdmModelKey udmModel, int tableId, string tablePK)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			using (Records.Buffer text = Records.Text(tablePK))
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntToTbl_FLSTR* record = (MdlEntToTbl_FLSTR*)buffer.Pointer;
				// The native read gets the model id, table id and TablePK and fills the buffer
				// supplied here. Only its result decides null, and the record is converted before
				// the using blocks dispose both buffers.
				if (Module1.ioc_ReadFEQModelEntityToTable_Model_TableId_TablePK(udmModel.Id, tableId, text.Pointer, record) != 0)
					return null;
				return StructureLoader.GetModelEntityToTable(udmModel.KB, record);
			}
		}

		public static unsafe ModelEntityToTableData OnReadNextUdmModel_TableId_TablePK(UdmModelKey udmModel, int tableId, string tablePK)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			using (Records.Buffer text = Records.Text(tablePK))
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntToTbl_FLSTR* record = (MdlEntToTbl_FLSTR*)buffer.Pointer;
				// The next read passes the same model, table id and TablePK again, with the same
				// conversion before disposal.
				if (Module1.ioc_ReadNXTEQModelEntityToTable_Model_TableId_TablePK(udmModel.Id, tableId, text.Pointer, record) != 0)
					return null;
				return StructureLoader.GetModelEntityToTable(udmModel.KB, record);
			}
		}

		public static unsafe ModelEntityToTableData OnReadFirstKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			MdlEntToTbl_FLSTR* record = null;
			// A null text pointer is passed with the zero ids, starting a KB-wide walk with no key
			// check.
			if (Module1.ioc_ReadFNLModelEntityToTable(0, 0, 0, 0, null, &record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetModelEntityToTable(kB, record);
		}

		public static unsafe ModelEntityToTableData OnReadNextKB(string kB)
		{
			ISAMManager.SetCurrentKBLocation(kB);
			MdlEntToTbl_FLSTR* record = null;
			// Continues the KB-wide walk with no key check.
			if (Module1.ioc_ReadNEXTModelEntityToTable(&record) != 0 || record == null || !(true))
				return null;
			return StructureLoader.GetModelEntityToTable(kB, record);
		}

		public static unsafe ModelEntityToTableData OnReadFirst(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			MdlEntToTbl_FLSTR* record = null;
			// Model and entity ids are given with table id 0 and no TablePK. Offsets 0, 4 and 8
			// are checked, so every record for this model and entity is accepted, whatever its
			// table.
			if (Module1.ioc_ReadFNLModelEntityToTable(udmModel.Id, udmEntity.TypeKey.Id, udmEntity.Id, 0, null, &record) != 0 || record == null || !(*(int*)((byte*)record + 0) == udmModel.Id && *(int*)((byte*)record + 4) == udmEntity.TypeKey.Id && *(int*)((byte*)record + 8) == udmEntity.Id))
				return null;
			return StructureLoader.GetModelEntityToTable(udmModel.KB, record);
		}

		public static unsafe ModelEntityToTableData OnReadNext(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			MdlEntToTbl_FLSTR* record = null;
			// The unkeyed next read is checked against the same three ints, ending the walk at
			// another entity or model.
			if (Module1.ioc_ReadNEXTModelEntityToTable(&record) != 0 || record == null || !(*(int*)((byte*)record + 0) == udmModel.Id && *(int*)((byte*)record + 4) == udmEntity.TypeKey.Id && *(int*)((byte*)record + 8) == udmEntity.Id))
				return null;
			return StructureLoader.GetModelEntityToTable(udmModel.KB, record);
		}

		public static unsafe void DeleteByUdmModel(UdmModelKey udmModel)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			using (Records.Buffer key = new Records.Buffer(64))
			{
				Records.Ints(key.Pointer, udmModel.Id);
				// The model id alone fills the key for this delete.
				Records.Check(Module1.mdlenttotbl_delete_ModelId((MdlEntToTbl_PrimaryKey_s*)key.Pointer), "DeleteByUdmModel");
			}
		}

		public static unsafe void DeleteByUdmModel_UdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			ISAMManager.SetCurrentKBLocation(udmModel.KB);
			using (Records.Buffer key = new Records.Buffer(64))
			{
				// Model, entity type and entity ids fill the key, so the native delete gets a
				// three-part key.
				Records.Ints(key.Pointer, udmModel.Id, udmEntity.TypeKey.Id, udmEntity.Id);
				Records.Check(Module1.mdlenttotbl_delete_ModelIdTypeIdEntityId((MdlEntToTbl_PrimaryKey_s*)key.Pointer), "DeleteByUdmModel_UdmEntity");
			}
		}

		public static unsafe void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
		{
			// Only the source KB is selected here too; each key buffer then carries one model id,
			// source first.
			ISAMManager.SetCurrentKBLocation(srcUdmModel.KB);
			using (Records.Buffer source = new Records.Buffer(64))
			using (Records.Buffer destination = new Records.Buffer(64))
			{
				Records.Ints(source.Pointer, srcUdmModel.Id);
				Records.Ints(destination.Pointer, destUdmModel.Id);
				Records.Check(Module1.mdlenttotbl_copy_ModelId((MdlEntToTbl_PrimaryKey_s*)source.Pointer, (MdlEntToTbl_PrimaryKey_s*)destination.Pointer), "CopyByUdmModel");
			}
		}

		public static unsafe void RestorePosition(GXIOModelEntityToTableWrapper.GXIOModelEntityToTableWrapperPosition position)
		{
			// The restore runs at the saved Offset with a record rebuilt from the saved Data, in
			// the Data's KB; the result is ignored.
			ISAMManager.SetCurrentKBLocation(position.Data.KB);
			using (Records.Buffer buffer = new Records.Buffer(1024))
			{
				MdlEntToTbl_FLSTR* record = (MdlEntToTbl_FLSTR*)buffer.Pointer;
				StructureLoader.SetModelEntityToTable(position.Data, record);
				Module1.mdlenttotbl_RestorePos(position.Offset, record, 0);
			}
		}
	}

}
