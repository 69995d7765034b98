/*
 * Declares the write side for EntityVersion rows: single and batch inserts, update, delete, a bulk
 * delete keyed by a UdmEntityKey, and validation with or without an OutputMessages sink.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes EntityVersion rows of a storage layer.
	/// </summary>
	public interface IEntityVersionMapper
	{
		void Insert(List<EntityVersionData> datas);
		EntityVersionData Insert(EntityVersionData data);
		void Update(EntityVersionData data);
		void Delete(EntityVersionData data);
		void DeleteByUdmEntity(UdmEntityKey udmEntity);
		bool Validate(EntityVersionData data);
		bool Validate(EntityVersionData data, OutputMessages output);
	}
}
