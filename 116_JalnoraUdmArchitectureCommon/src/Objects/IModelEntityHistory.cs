/*
 * Editable record for one history entry of an entity within a model, holding keys and references,
 * the HistoryOperation, timestamp, entity version id, source text, user id, a change Mode and data
 * conversion.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.MetaModel;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IModelEntityHistory : IKBObject
	{
		Mode Mode { get; set; }
		void SetModeUnchanged();
		ModelEntityHistoryKey Key { get; set; }
		UdmModelKey UdmModelKey { get; set; }
		UdmEntityKey UdmEntityKey { get; set; }
		Int32 HistoryEntryId { get; set; }
		IUdmModel UdmModel { get; set; }
		IUdmEntity UdmEntity { get; set; }
		/// <summary>
		/// Typed as HistoryOperation rather than a plain int, unlike the int fields around it.
		/// </summary>
		HistoryOperation Operation { get; set; }
		DateTime Timestamp { get; set; }
		Int32 EntityVersionId { get; set; }
		string HistoryOperationSource { get; set; }
		Int32 HistoryUserId { get; set; }
		ModelEntityHistoryData GetModelEntityHistoryData();
	}
}
