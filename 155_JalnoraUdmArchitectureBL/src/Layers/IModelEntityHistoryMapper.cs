/*
 * Declares the write side for ModelEntityHistory rows: single and batch inserts, update, delete, a
 * bulk delete by UdmModel, and validation with or without an OutputMessages sink.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes ModelEntityHistory rows of a storage layer.
	/// </summary>
	public interface IModelEntityHistoryMapper
	{
		void Insert(List<ModelEntityHistoryData> datas);
		ModelEntityHistoryData Insert(ModelEntityHistoryData data);
		void Update(ModelEntityHistoryData data);
		void Delete(ModelEntityHistoryData data);
		void DeleteByUdmModel(UdmModelKey udmModel);
		bool Validate(ModelEntityHistoryData data);
		bool Validate(ModelEntityHistoryData data, OutputMessages output);
	}
}
