/*
 * Converts between fixed-layout native c-tree records and the managed UDM data objects, in both
 * directions. Each Get method casts the record pointer to bytes and reads 4-byte ints and
 * null-terminated strings at fixed offsets. It wraps the ids it reads in key objects tagged with
 * the caller's kbLocation. The Set methods write the same offsets back from a data object or key,
 * so an offset changed in a Get method must be changed in its Set partner too. KBContext only
 * forwards the current knowledge base location to ISAMManager.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Udm.Architecture.Common.CTree;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using GXIOWrapper;
namespace CTreeStructures
{
	public class KBContext
	{
		/// <summary>
		/// The location is kept by the static ISAMManager, not by a KBContext instance; the
		/// GetNextId methods in GXIOWrapper call ISAMManager.SetCurrentKBLocation the same way
		/// before their native calls.
		/// </summary>
		public static void SetCurrentKB(string kbLocation)
		{
			ISAMManager.SetCurrentKBLocation(kbLocation);
		}

		public KBContext()
		{
		}
	}
	public partial class StructureLoader
	{
		/// <summary>
		/// Layout: type id at 0, entity id at 4, last version id at 8, GUID string from 12. The
		/// type id must become an EntityTypeKey in kbLocation first, because the factory takes that
		/// key before the other fields are set.
		/// </summary>
		public static unsafe UdmEntityData GetUdmEntity(string kbLocation, Entity_FLSTR* udmEntityRecord)
		{
			byte* record = (byte*)udmEntityRecord;
			UdmEntityData data = UdmEntityData.CreateUdmEntityData(new EntityTypeKey(kbLocation, *(int*)record));
			data.Id = *(int*)(record + 4);
			data.LastVersionId = *(int*)(record + 8);
			sbyte* guid = (sbyte*)(record + 12);
			// An empty GUID (first byte 0) leaves GUID as the factory set it rather than assigning
			// an empty string.
			if (*guid != 0)
			{
				data.GUID = new string(guid);
			}
			return data;
		}
		/// <summary>
		/// Name occupies bytes 4 to 263 and Namespace 268 to 527, so each is a 260-byte slot;
		/// SetEntityType writes the same offsets.
		/// </summary>
		public static unsafe EntityTypeData GetEntityType(string kbLocation, Type_FLSTR* entityRecord)
		{
			byte* record = (byte*)entityRecord;
			EntityTypeData data = EntityTypeData.CreateEntityTypeData(kbLocation);
			data.Id = *(int*)record;
			sbyte* name = (sbyte*)(record + 4);
			if (*name != 0)
			{
				data.Name = new string(name);
			}
			data.LastObjectId = *(int*)(record + 264);
			sbyte* nameSpace = (sbyte*)(record + 268);
			if (*nameSpace != 0)
			{
				data.Namespace = new string(nameSpace);
			}
			// Both flags are copied as raw ints, so any nonzero value read, say 7, is kept as 7
			// rather than turned into 1.
			data.IsModelable = *(int*)(record + 528);
			data.IsInternalNode = *(int*)(record + 532);
			return data;
		}
		/// <summary>
		/// Unlike the entity and type readers, Name is assigned even when the string is empty.
		/// </summary>
		public static unsafe UdmModelData GetUdmModel(string kbLocation, MDL_FLSTR* udmModelRecord)
		{
			byte* record = (byte*)udmModelRecord;
			UdmModelData data = UdmModelData.CreateUdmModelData(kbLocation);
			data.Id = *(int*)record;
			data.Name = new string((sbyte*)(record + 4));
			data.Type = *(int*)(record + 264);
			int parentId = *(int*)(record + 268);
			// A parent id of 0 means no parent: ParentIdKey stays unset, matching SetUdmModel,
			// which writes 0 when the key is null or its Id is 0.
			if (parentId != 0)
			{
				data.ParentIdKey = new UdmModelKey(kbLocation, parentId);
			}
			return data;
		}
		/// <summary>
		/// The record starts with its key: model id at 0, entity type id at 4, entity id at 8;
		/// SetModelEntityVersion writes only these three ints.
		/// </summary>
		public static unsafe ModelEntityVersionData GetModelEntityVersion(string kbLocation, MdlEntVer_FLSTR* modelEntityVersionRecord)
		{
			byte* record = (byte*)modelEntityVersionRecord;
			UdmModelKey model = new UdmModelKey(kbLocation, *(int*)record);
			UdmEntityKey entity = new UdmEntityKey(new EntityTypeKey(kbLocation, *(int*)(record + 4)), *(int*)(record + 8));
			ModelEntityVersionData data = ModelEntityVersionData.CreateModelEntityVersionData(model, entity);
			data.EntityVersionId = *(int*)(record + 12);
			// The 4-byte GXDATE at 16 is turned into a DateTime by Module1.DateTime_from_gxdate.
			data.Timestamp = Module1.DateTime_from_gxdate(*(GXDATE*)(record + 16));
			data.Name = new string((sbyte*)(record + 20));
			// Name spans bytes 20 to 276 and Description starts at the unaligned offset 277, right
			// after Name's 257 bytes.
			data.Description = new string((sbyte*)(record + 277));
			return data;
		}
		/// <summary>
		/// Two version keys of three ints each: component at 0, 4, 8 and compound at 12, 16, 20. A
		/// compound that SetEntityVersionComposition wrote as zeros still comes back as a key with
		/// ids 0, not as null.
		/// </summary>
		public static unsafe EntityVersionCompositionData GetEntityVersionComposition(string kbLocation, EntVerComp_FLSTR* entityVersionCompositionRecord)
		{
			byte* record = (byte*)entityVersionCompositionRecord;
			EntityVersionKey component = new EntityVersionKey(new UdmEntityKey(new EntityTypeKey(kbLocation, *(int*)record), *(int*)(record + 4)), *(int*)(record + 8));
			EntityVersionKey compound = new EntityVersionKey(new UdmEntityKey(new EntityTypeKey(kbLocation, *(int*)(record + 12)), *(int*)(record + 16)), *(int*)(record + 20));
			return EntityVersionCompositionData.CreateEntityVersionCompositionData(component, compound);
		}
		/// <summary>
		/// The property id at 12 goes to the factory; the value string starts at 16 and is read
		/// even when empty.
		/// </summary>
		public static unsafe EntityPropertyData GetEntityProperty(string kbLocation, EntProp_FLSTR* entityPropertyRecord)
		{
			byte* record = (byte*)entityPropertyRecord;
			UdmModelKey model = new UdmModelKey(kbLocation, *(int*)record);
			UdmEntityKey entity = new UdmEntityKey(new EntityTypeKey(kbLocation, *(int*)(record + 4)), *(int*)(record + 8));
			EntityPropertyData data = EntityPropertyData.CreateEntityPropertyData(model, entity, *(int*)(record + 12));
			data.PropertyValue = new string((sbyte*)(record + 16));
			return data;
		}
		/// <summary>
		/// Ids at 4 and 8 become firstEntity and those at 12 and 16 become secondEntity. The link
		/// type at 20 and detail id at 24 go to the factory.
		/// </summary>
		public static unsafe ModelCrossReferenceData GetModelCrossReference(string kbLocation, MdlXRef_FLSTR* modelCrossReferenceRecord)
		{
			byte* record = (byte*)modelCrossReferenceRecord;
			UdmModelKey model = new UdmModelKey(kbLocation, *(int*)record);
			UdmEntityKey firstEntity = new UdmEntityKey(new EntityTypeKey(kbLocation, *(int*)(record + 4)), *(int*)(record + 8));
			UdmEntityKey secondEntity = new UdmEntityKey(new EntityTypeKey(kbLocation, *(int*)(record + 12)), *(int*)(record + 16));
			ModelCrossReferenceData data = ModelCrossReferenceData.CreateModelCrossReferenceData(model, firstEntity, secondEntity, *(int*)(record + 20), *(int*)(record + 24));
			// LinkTypeInfo runs from 28 up to ReferenceType at 160, a 132-byte slot.
			data.LinkTypeInfo = new string((sbyte*)(record + 28));
			data.ReferenceType = *(int*)(record + 160);
			return data;
		}
		public static unsafe ModelEntityToTableData GetModelEntityToTable(string kbLocation, MdlEntToTbl_FLSTR* modelEntityToTableRecord)
		{
			byte* record = (byte*)modelEntityToTableRecord;
			UdmModelKey model = new UdmModelKey(kbLocation, *(int*)record);
			UdmEntityKey entity = new UdmEntityKey(new EntityTypeKey(kbLocation, *(int*)(record + 4)), *(int*)(record + 8));
			return ModelEntityToTableData.CreateModelEntityToTableData(model, entity, *(int*)(record + 12), new string((sbyte*)(record + 16)));
		}
		public static unsafe ModelEntityOutputData GetModelEntityOutput(string kbLocation, MdlEntOut_FLSTR* modelEntityOutputRecord)
		{
			byte* record = (byte*)modelEntityOutputRecord;
			UdmModelKey model = new UdmModelKey(kbLocation, *(int*)record);
			EntityVersionKey version = new EntityVersionKey(new UdmEntityKey(new EntityTypeKey(kbLocation, *(int*)(record + 4)), *(int*)(record + 8)), *(int*)(record + 12));
			// Output type id and version at 16 and 20 are both passed to the factory and assigned
			// to the properties again.
			ModelEntityOutputData data = ModelEntityOutputData.CreateModelEntityOutputData(model, version, *(int*)(record + 16), *(int*)(record + 20));
			data.OutputTypeId = *(int*)(record + 16);
			data.OutputTypeVersion = *(int*)(record + 20);
			data.OutputTimestamp = Module1.DateTime_from_gxdate(*(GXDATE*)(record + 24));
			// The length comes from the native side, not from the record, and exactly that many
			// bytes from offset 28 are copied, so the record must hold at least 28 plus that
			// length.
			int length = Module1.mdlentout_varfield_length();
			byte[] bytes = new byte[length];
			Marshal.Copy(new IntPtr(record + 28), bytes, 0, length);
			data.Data = Jalnora.Common.BinaryStream.FromBytes(bytes);
			return data;
		}
		/// <summary>
		/// Built with the parameterless factory and then filled field by field, unlike the readers
		/// that pass keys to their factories.
		/// </summary>
		public static unsafe ModelEntityHistoryData GetModelEntityHistory(string kbLocation, MdlEntHistory_FLSTR* modelEntityHistoryRecord)
		{
			byte* record = (byte*)modelEntityHistoryRecord;
			ModelEntityHistoryData data = ModelEntityHistoryData.CreateModelEntityHistoryData();
			UdmModelKey model = new UdmModelKey(kbLocation, *(int*)record);
			UdmEntityKey entity = new UdmEntityKey(new EntityTypeKey(kbLocation, *(int*)(record + 4)), *(int*)(record + 8));
			data.UdmModelKey = model;
			data.UdmEntityKey = entity;
			data.HistoryEntryId = *(int*)(record + 12);
			// The int at 16 is cast to HistoryOperation without any check, so a value with no
			// named member still yields an enum value.
			data.Operation = (Jalnora.Udm.Architecture.Common.HistoryOperation)(*(int*)(record + 16));
			data.Timestamp = Module1.DateTime_from_gxdate(*(GXDATE*)(record + 20));
			data.EntityVersionId = *(int*)(record + 24);
			return data;
		}

		/// <summary>
		/// Mirror of GetUdmEntity, with the GUID copied to offset 12 through Module1.CopyString
		/// limited by k_TextSize.
		/// </summary>
		public static unsafe void SetUdmEntity(UdmEntityData data, Entity_FLSTR* UdmEntityRecord)
		{
			byte* record = (byte*)UdmEntityRecord;
			*(int*)record = data.TypeKey.Id;
			*(int*)(record + 4) = data.Id;
			*(int*)(record + 8) = data.LastVersionId;
			Module1.CopyString(record + 12, data.GUID, k_TextSize);
		}
		/// <summary>
		/// Name and Namespace are written with limit k_TextSize into the 260-byte slots that
		/// GetEntityType reads.
		/// </summary>
		public static unsafe void SetEntityType(EntityTypeData data, Type_FLSTR* EntityRecord)
		{
			byte* record = (byte*)EntityRecord;
			*(int*)record = data.Id;
			Module1.CopyString(record + 4, data.Name, k_TextSize);
			*(int*)(record + 264) = data.LastObjectId;
			Module1.CopyString(record + 268, data.Namespace, k_TextSize);
			*(int*)(record + 528) = data.IsModelable;
			*(int*)(record + 532) = data.IsInternalNode;
		}
		public static unsafe void SetUdmModel(UdmModelData data, MDL_FLSTR* UdmModelRecord)
		{
			byte* record = (byte*)UdmModelRecord;
			*(int*)record = data.Id;
			Module1.CopyString(record + 4, data.Name, k_TextSize);
			*(int*)(record + 264) = data.Type;
			// The (object) cast compares by reference, bypassing any == overload on UdmModelKey. A
			// null key and an Id of 0 both store 0, which GetUdmModel reads back as no parent.
			if ((object)data.ParentIdKey != null && data.ParentIdKey.Id != 0)
			{
				*(int*)(record + 268) = data.ParentIdKey.Id;
			}
			else
			{
				*(int*)(record + 268) = 0;
			}
		}
		/// <summary>
		/// Takes a key, not data: only the ids at 0, 4 and 8 are written, so the version id,
		/// timestamp, name and description bytes keep whatever they held.
		/// </summary>
		public static unsafe void SetModelEntityVersion(ModelEntityVersionKey key, MdlEntVer_FLSTR* ModelEntityVersionRecord)
		{
			byte* record = (byte*)ModelEntityVersionRecord;
			*(int*)record = key.UdmModelKey.Id;
			*(int*)(record + 4) = key.UdmEntityKey.TypeKey.Id;
			*(int*)(record + 8) = key.UdmEntityKey.Id;
		}
		public static unsafe void SetEntityVersionComposition(EntityVersionCompositionData data, EntVerComp_FLSTR* EntityVersionCompositionRecord)
		{
			byte* record = (byte*)EntityVersionCompositionRecord;
			*(int*)record = data.ComponentEntityVersionKey.UdmEntityKey.TypeKey.Id;
			*(int*)(record + 4) = data.ComponentEntityVersionKey.UdmEntityKey.Id;
			*(int*)(record + 8) = data.ComponentEntityVersionKey.Id;
			// A null compound key is stored as three zeros.
			if (data.CompoundEntityVersionKey != null)
			{
				*(int*)(record + 12) = data.CompoundEntityVersionKey.UdmEntityKey.TypeKey.Id;
				*(int*)(record + 16) = data.CompoundEntityVersionKey.UdmEntityKey.Id;
				*(int*)(record + 20) = data.CompoundEntityVersionKey.Id;
			}
			else
			{
				*(int*)(record + 12) = 0;
				*(int*)(record + 16) = 0;
				*(int*)(record + 20) = 0;
			}
		}
		/// <summary>
		/// Writes only the four key ints; the value string at offset 16 is left untouched.
		/// </summary>
		public static unsafe void SetEntityProperty(EntityPropertyData data, EntProp_FLSTR* EntityPropertyRecord)
		{
			byte* record = (byte*)EntityPropertyRecord;
			*(int*)record = data.UdmModelKey.Id;
			*(int*)(record + 4) = data.UdmEntityKey.TypeKey.Id;
			*(int*)(record + 8) = data.UdmEntityKey.Id;
			*(int*)(record + 12) = data.PropertyId;
		}
		/// <summary>
		/// ToEntityKey fills offsets 4 and 8, which GetModelCrossReference reads back as
		/// firstEntity; FromEntityKey fills 12 and 16, read back as secondEntity.
		/// </summary>
		public static unsafe void SetModelCrossReference(ModelCrossReferenceData data, MdlXRef_FLSTR* ModelCrossReferenceRecord)
		{
			byte* record = (byte*)ModelCrossReferenceRecord;
			*(int*)record = data.UdmModelKey.Id;
			*(int*)(record + 4) = data.ToEntityKey.TypeKey.Id;
			*(int*)(record + 8) = data.ToEntityKey.Id;
			*(int*)(record + 12) = data.FromEntityKey.TypeKey.Id;
			*(int*)(record + 16) = data.FromEntityKey.Id;
			*(int*)(record + 20) = data.LinkType;
			*(int*)(record + 24) = data.LinkTypeDetailId;
			// LinkTypeInfo is copied with limit 129 into the slot that ends where ReferenceType
			// starts at 160.
			Module1.CopyString(record + 28, data.LinkTypeInfo, 129);
			*(int*)(record + 160) = data.ReferenceType;
		}
		public static unsafe void SetModelEntityToTable(ModelEntityToTableData data, MdlEntToTbl_FLSTR* ModelEntityToTableRecord)
		{
			byte* record = (byte*)ModelEntityToTableRecord;
			*(int*)record = data.UdmModelKey.Id;
			*(int*)(record + 4) = data.UdmEntityKey.TypeKey.Id;
			*(int*)(record + 8) = data.UdmEntityKey.Id;
			*(int*)(record + 12) = data.TableId;
			// TablePK uses the same 129 limit; GetModelEntityToTable reads it from 16 as the
			// factory's last argument.
			Module1.CopyString(record + 16, data.TablePK, 129);
		}
	}
}
