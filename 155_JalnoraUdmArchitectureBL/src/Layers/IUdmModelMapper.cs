/*
 * Declares the write side for UdmModel rows: single and batch inserts, update, delete, and
 * validation with or without an OutputMessages sink. The single Insert returns a UdmModelData.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes UdmModel rows of a storage layer.
	/// </summary>
	public interface IUdmModelMapper
	{
		void Insert(List<UdmModelData> datas);
		UdmModelData Insert(UdmModelData data);
		void Update(UdmModelData data);
		void Delete(UdmModelData data);
		bool Validate(UdmModelData data);
		bool Validate(UdmModelData data, OutputMessages output);
	}
}
