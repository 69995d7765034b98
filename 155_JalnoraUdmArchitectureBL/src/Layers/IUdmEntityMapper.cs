/*
 * Declares the write side for UdmEntity rows: single and batch inserts, update, delete, and
 * validation with or without an OutputMessages sink. The single Insert returns a UdmEntityData.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes UdmEntity rows of a storage layer.
	/// </summary>
	public interface IUdmEntityMapper
	{
		void Insert(List<UdmEntityData> datas);
		UdmEntityData Insert(UdmEntityData data);
		void Update(UdmEntityData data);
		void Delete(UdmEntityData data);
		bool Validate(UdmEntityData data);
		bool Validate(UdmEntityData data, OutputMessages output);
	}
}
