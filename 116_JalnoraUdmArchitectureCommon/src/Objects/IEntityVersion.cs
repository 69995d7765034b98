/*
 * Editable record for one version of a UdmEntity. It carries the entity key and reference, naming,
 * user and timestamp details, a parent version id, an optional compound version, and text fields.
 * It also holds a BinaryStream payload, a change Mode and conversion to EntityVersionData.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.MetaModel;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IEntityVersion : IKBObject
	{
		Mode Mode { get; set; }
		void SetModeUnchanged();
		EntityVersionKey Key { get; set; }
		UdmEntityKey UdmEntityKey { get; set; }
		Int32 Id { get; set; }
		IUdmEntity UdmEntity { get; set; }
		string Name { get; set; }
		string Description { get; set; }
		Int32 UserId { get; set; }
		DateTime Timestamp { get; set; }
		Int32 ParentVersionId { get; set; }
		EntityVersionKey CompoundEntityVersionKey { get; set; }
		IEntityVersion CompoundEntityVersion { get; set; }
		/// <summary>
		/// Get-only, so callers can check the CompoundEntityVersion reference separately from
		/// CompoundEntityVersionKey.
		/// </summary>
		bool IsCompoundEntityVersionLoaded { get; }
		string Comment { get; set; }
		string Categories { get; set; }
		string Properties { get; set; }
		Int32 TypeVersionId { get; set; }
		/// <summary>
		/// The version's payload is a BinaryStream rather than a string or byte array.
		/// </summary>
		BinaryStream Data { get; set; }
		EntityVersionData GetEntityVersionData();
	}
}
