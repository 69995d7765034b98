/*
 * Forwards UdmModel writes and checks to its mapper in BLMappers, unwrapping each business object
 * with GetUdmModelData. Only the single-item Insert returns an object, which BLFactories builds
 * from the mapper's result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.BL.Mappers;
using Jalnora.Udm.Architecture.BL.Factories;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Managers;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Managers
{
	/// <summary>
	/// Writes UdmModel objects through the storage layer's UdmModel mapper.
	/// </summary>
	public class UdmModelManager : IUdmModelManager
	{
		public void Insert(List<IUdmModel> list)
		{
			BLMappers.UdmModelMapper.Insert(list.Select(item => item.GetUdmModelData()).ToList());
		}

		public IUdmModel Insert(IUdmModel udmModel)
		{
			// The caller gets a fresh business object over the mapper's returned data rather than
			// the one it passed in.
			return BLFactories.UdmModelFactory.CreateUdmModel(BLMappers.UdmModelMapper.Insert(udmModel.GetUdmModelData()));
		}

		public void Update(IUdmModel udmModel)
		{
			BLMappers.UdmModelMapper.Update(udmModel.GetUdmModelData());
		}

		public void Delete(IUdmModel udmModel)
		{
			BLMappers.UdmModelMapper.Delete(udmModel.GetUdmModelData());
		}

		public bool Validate(IUdmModel udmModel)
		{
			return BLMappers.UdmModelMapper.Validate(udmModel.GetUdmModelData());
		}

		public bool Validate(IUdmModel udmModel, OutputMessages output)
		{
			return BLMappers.UdmModelMapper.Validate(udmModel.GetUdmModelData(), output);
		}
	}
}
