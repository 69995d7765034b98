/*
 * Declares the write side for EntityVersionComposition rows: inserts, update and delete of one
 * row, bulk deletes keyed by the component or the compound entity, and validation.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes EntityVersionComposition rows of a storage layer.
	/// </summary>
	public interface IEntityVersionCompositionMapper
	{
		void Insert(List<EntityVersionCompositionData> datas);
		EntityVersionCompositionData Insert(EntityVersionCompositionData data);
		void Update(EntityVersionCompositionData data);
		void Delete(EntityVersionCompositionData data);
		/// <summary>
		/// Both bulk deletes take a UdmEntityKey rather than an EntityVersionKey, so they are keyed
		/// by the entity, not by one of its versions.
		/// </summary>
		void DeleteByComponentEntity(UdmEntityKey componentEntity);
		void DeleteByCompoundEntity(UdmEntityKey compoundEntity);
		bool Validate(EntityVersionCompositionData data);
		bool Validate(EntityVersionCompositionData data, OutputMessages output);
	}
}
