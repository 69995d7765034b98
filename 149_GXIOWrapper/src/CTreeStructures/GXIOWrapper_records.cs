/*
 * Copies the managed data objects into native c-tree record memory by byte offset, and reads the
 * entity version back. Each Set method casts the record pointer to bytes and stores ints, dates
 * converted by Module1.gxdate_from_DateTime, and texts written by Module1.CopyString. A
 * variable-length record puts its payload after the fixed part. The matching Length method gives
 * the byte count the record memory must hold before its Set call runs. GetEntityVersion reads the
 * same offsets that SetEntityVersion writes.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace CTreeStructures
{
	/// <summary>
	/// The record layouts that the wrappers' writes need beside the ones above: the whole model entity version (as
	/// GetModelEntityVersion reads it), the history entry and the output (as their Get methods read them, the output's
	/// payload after the fixed part), the property with its value after the key, and the entity version:
	/// type 0, entity 4, version 8, type version 12, parent version 16, user 20, timestamp 24, compound version
	/// (type, entity, version) 28-36, then 257-byte texts name 40, description 297, comment 554, categories 811,
	/// properties 1068, and the data payload from 1328.
	/// </summary>
	public partial class StructureLoader
	{
		/// <summary>
		/// Size of each fixed text field, terminator included, so at most 256 text bytes are kept.
		/// </summary>
		private const int k_TextSize = 257;
		/// <summary>
		/// The properties text at 1068 ends at 1325, and the payload starts here at 1328.
		/// </summary>
		private const int k_EntityVersionDataOffset = 1328;

		public static unsafe void SetModelEntityVersion(ModelEntityVersionData data, MdlEntVer_FLSTR* record)
		{
			byte* bytes = (byte*)record;
			*(int*)bytes = data.UdmModelKey.Id;
			*(int*)(bytes + 4) = data.UdmEntityKey.TypeKey.Id;
			*(int*)(bytes + 8) = data.UdmEntityKey.Id;
			*(int*)(bytes + 12) = data.EntityVersionId;
			*(GXDATE*)(bytes + 16) = Module1.gxdate_from_DateTime(data.Timestamp);
			Module1.CopyString(bytes + 20, data.Name, k_TextSize);
			// 277 is 20 + 257, so the description follows the name field directly.
			Module1.CopyString(bytes + 277, data.Description, k_TextSize);
		}

		public static unsafe void SetModelEntityHistory(ModelEntityHistoryData data, MdlEntHistory_FLSTR* record)
		{
			byte* bytes = (byte*)record;
			*(int*)bytes = data.UdmModelKey.Id;
			*(int*)(bytes + 4) = data.UdmEntityKey.TypeKey.Id;
			*(int*)(bytes + 8) = data.UdmEntityKey.Id;
			*(int*)(bytes + 12) = data.HistoryEntryId;
			*(int*)(bytes + 16) = (int)data.Operation;
			*(GXDATE*)(bytes + 20) = Module1.gxdate_from_DateTime(data.Timestamp);
			*(int*)(bytes + 24) = data.EntityVersionId;
		}

		public static int ModelEntityOutputLength(ModelEntityOutputData data)
		{
			// The fixed part is 28 bytes, so a 100-byte payload gives 128 and a null payload gives
			// 28.
			return 28 + (data.Data == null ? 0 : (int)data.Data.Length);
		}

		public static unsafe void SetModelEntityOutput(ModelEntityOutputData data, MdlEntOut_FLSTR* record)
		{
			byte* bytes = (byte*)record;
			*(int*)bytes = data.UdmModelKey.Id;
			*(int*)(bytes + 4) = data.EntityVersionKey.EntityTypeId;
			*(int*)(bytes + 8) = data.EntityVersionKey.EntityId;
			*(int*)(bytes + 12) = data.EntityVersionKey.Id;
			*(int*)(bytes + 16) = data.OutputTypeId;
			*(int*)(bytes + 20) = data.OutputTypeVersion;
			*(GXDATE*)(bytes + 24) = Module1.gxdate_from_DateTime(data.OutputTimestamp);
			if (data.Data != null)
			{
				byte[] payload = data.Data.GetBytes();
				// The record memory must hold ModelEntityOutputLength(data) bytes, because this
				// copy writes payload.Length bytes starting at 28.
				Marshal.Copy(payload, 0, new IntPtr(bytes + 28), payload.Length);
			}
		}

		public static int EntityPropertyLength(EntityPropertyData data)
		{
			// 16 key bytes, then the value's bytes in the default ANSI code page, then a
			// terminator; "abc" gives 16 + 3 + 1 = 20.
			return 16 + System.Text.Encoding.Default.GetByteCount(data.PropertyValue ?? "") + 1;
		}

		public static unsafe void SetEntityPropertyWithValue(EntityPropertyData data, EntProp_FLSTR* record)
		{
			// SetEntityProperty writes the key part in the first 16 bytes, and the value follows
			// it.
			SetEntityProperty(data, record);
			string value = data.PropertyValue ?? "";
			// The field size is the value's byte count plus one, so CopyString keeps the whole
			// text and only adds the terminator.
			Module1.CopyString((byte*)record + 16, value, System.Text.Encoding.Default.GetByteCount(value) + 1);
		}

		public static int EntityVersionLength(EntityVersionData data)
		{
			return k_EntityVersionDataOffset + (data.Data == null ? 0 : (int)data.Data.Length);
		}

		public static unsafe void SetEntityVersion(EntityVersionData data, EntityVersion_FLSTR* record)
		{
			byte* bytes = (byte*)record;
			*(int*)bytes = data.EntityTypeId;
			*(int*)(bytes + 4) = data.EntityId;
			*(int*)(bytes + 8) = data.Id;
			*(int*)(bytes + 12) = data.TypeVersionId;
			*(int*)(bytes + 16) = data.ParentVersionId;
			*(int*)(bytes + 20) = data.UserId;
			*(GXDATE*)(bytes + 24) = Module1.gxdate_from_DateTime(data.Timestamp);
			// A null key leaves bytes 28-39 as they were. GetEntityVersion reads a zero type there
			// as no key, so a null key reads back as null only when these bytes start zeroed.
			if (data.CompoundEntityVersionKey != null)
			{
				*(int*)(bytes + 28) = data.CompoundEntityVersionKey.EntityTypeId;
				*(int*)(bytes + 32) = data.CompoundEntityVersionKey.EntityId;
				*(int*)(bytes + 36) = data.CompoundEntityVersionKey.Id;
			}
			Module1.CopyString(bytes + 40, data.Name, k_TextSize);
			Module1.CopyString(bytes + 297, data.Description, k_TextSize);
			Module1.CopyString(bytes + 554, data.Comment, k_TextSize);
			Module1.CopyString(bytes + 811, data.Categories, k_TextSize);
			Module1.CopyString(bytes + 1068, data.Properties, k_TextSize);
			if (data.Data != null)
			{
				byte[] payload = data.Data.GetBytes();
				// The record memory must hold EntityVersionLength(data) bytes.
				Marshal.Copy(payload, 0, new IntPtr(bytes + k_EntityVersionDataOffset), payload.Length);
			}
		}

		/// <summary>
		/// Reads the layout SetEntityVersion writes; the payload's length comes from the native state of the read.
		/// </summary>
		public static unsafe EntityVersionData GetEntityVersion(string kbLocation, EntityVersion_FLSTR* record)
		{
			byte* bytes = (byte*)record;
			EntityVersionData data = EntityVersionData.CreateEntityVersionData(new UdmEntityKey(new EntityTypeKey(kbLocation, *(int*)bytes), *(int*)(bytes + 4)));
			data.Id = *(int*)(bytes + 8);
			data.TypeVersionId = *(int*)(bytes + 12);
			data.ParentVersionId = *(int*)(bytes + 16);
			data.UserId = *(int*)(bytes + 20);
			data.Timestamp = Module1.DateTime_from_gxdate(*(GXDATE*)(bytes + 24));
			// A zero type id is taken to mean no compound key.
			if (*(int*)(bytes + 28) != 0)
				data.CompoundEntityVersionKey = EntityVersionData.CreateKey(kbLocation, *(int*)(bytes + 28), *(int*)(bytes + 32), *(int*)(bytes + 36));
			// Each text is read up to its terminator, which CopyString always places inside the
			// 257-byte field.
			data.Name = new string((sbyte*)(bytes + 40));
			data.Description = new string((sbyte*)(bytes + 297));
			data.Comment = new string((sbyte*)(bytes + 554));
			data.Categories = new string((sbyte*)(bytes + 811));
			data.Properties = new string((sbyte*)(bytes + 1068));
			// The payload length comes from the native read, not from the record. A length of 0
			// gives an empty stream, so Data is never null after a read, even when it was null on
			// the write.
			int length = Module1.entityversion_varfield_length();
			byte[] payload = new byte[length];
			Marshal.Copy(new IntPtr(bytes + k_EntityVersionDataOffset), payload, 0, length);
			data.Data = BinaryStream.FromBytes(payload);
			return data;
		}
	}
}
