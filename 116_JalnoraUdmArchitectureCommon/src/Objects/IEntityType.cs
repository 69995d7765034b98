/*
 * Editable record for an entity type, with its key, id, KB, name, namespace, flags, a change Mode
 * and conversion to EntityTypeData.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.MetaModel;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IEntityType : IKBObject
	{
		Mode Mode { get; set; }
		void SetModeUnchanged();
		EntityTypeKey Key { get; set; }
		Int32 Id { get; set; }
		string KB { get; set; }
		string Name { get; set; }
		Int32 LastObjectId { get; set; }
		string Namespace { get; set; }
		/// <summary>
		/// IsModelable and IsInternalNode are Int32 rather than bool.
		/// </summary>
		Int32 IsModelable { get; set; }
		Int32 IsInternalNode { get; set; }
		EntityTypeData GetEntityTypeData();
	}
}
