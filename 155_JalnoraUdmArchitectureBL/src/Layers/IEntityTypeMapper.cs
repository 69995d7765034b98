/*
 * Declares the write side for EntityType rows, paired with IEntityTypeProvider for reads: batch
 * and single inserts, update, delete, and validation.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes EntityType rows of a storage layer.
	/// </summary>
	public interface IEntityTypeMapper
	{
		void Insert(List<EntityTypeData> datas);
		/// <summary>
		/// Unlike the list overload, returns an EntityTypeData.
		/// </summary>
		EntityTypeData Insert(EntityTypeData data);
		void Update(EntityTypeData data);
		void Delete(EntityTypeData data);
		bool Validate(EntityTypeData data);
		bool Validate(EntityTypeData data, OutputMessages output);
	}
}
