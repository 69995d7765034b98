/*
 * Declares the read side for ModelCrossReference rows. Within a UdmModel, lookups filter by both
 * to and from entities, by one side, or by the from entity plus an int link type. Get uses the
 * row's own key and GetByKB spans a KB.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads ModelCrossReference rows of a storage layer.
	/// </summary>
	public interface IModelCrossReferenceProvider
	{
		ModelCrossReferenceData Get(ModelCrossReferenceKey modelCrossReferenceKey);
		/// <summary>
		/// The parameter order here is to entity, then from entity; mind it when passing two
		/// UdmEntityKey values.
		/// </summary>
		IEnumerable<ModelCrossReferenceData> GetByUdmModelToEntityFromEntity(UdmModelKey udmModel, UdmEntityKey toEntity, UdmEntityKey fromEntity);
		IEnumerable<ModelCrossReferenceData> GetByUdmModel(UdmModelKey udmModel);
		IEnumerable<ModelCrossReferenceData> GetByUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity);
		IEnumerable<ModelCrossReferenceData> GetByUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity);
		IEnumerable<ModelCrossReferenceData> GetByUdmModel_FromEntity_LinkType(UdmModelKey udmModel, UdmEntityKey fromEntity, int linkType);
		IEnumerable<ModelCrossReferenceData> GetByKB(string kB);
	}
}
