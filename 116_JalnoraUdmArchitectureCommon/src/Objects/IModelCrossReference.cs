/*
 * Editable record for a link from one entity to another within a model. It holds keys and
 * references for the model and both entities, link type fields, a change Mode and conversion to
 * ModelCrossReferenceData.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.MetaModel;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IModelCrossReference : IKBObject
	{
		Mode Mode { get; set; }
		void SetModeUnchanged();
		ModelCrossReferenceKey Key { get; set; }
		UdmModelKey UdmModelKey { get; set; }
		UdmEntityKey ToEntityKey { get; set; }
		UdmEntityKey FromEntityKey { get; set; }
		/// <summary>
		/// LinkType, LinkTypeDetailId and ReferenceType are plain Int32 values, with LinkTypeInfo
		/// as free text.
		/// </summary>
		Int32 LinkType { get; set; }
		Int32 LinkTypeDetailId { get; set; }
		IUdmModel UdmModel { get; set; }
		IUdmEntity ToEntity { get; set; }
		IUdmEntity FromEntity { get; set; }
		string LinkTypeInfo { get; set; }
		Int32 ReferenceType { get; set; }
		ModelCrossReferenceData GetModelCrossReferenceData();
	}
}
