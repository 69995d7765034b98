/*
 * Forwards UdmEntity writes and checks to its mapper in BLMappers, unwrapping each business object
 * with GetUdmEntityData. Only the single-item Insert returns an object, which BLFactories builds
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
	/// Writes UdmEntity objects through the storage layer's UdmEntity mapper.
	/// </summary>
	public class UdmEntityManager : IUdmEntityManager
	{
		public void Insert(List<IUdmEntity> list)
		{
			BLMappers.UdmEntityMapper.Insert(list.Select(item => item.GetUdmEntityData()).ToList());
		}

		public IUdmEntity Insert(IUdmEntity udmEntity)
		{
			// Returns a new wrapper around the mapper's result, not the argument. A null argument
			// throws NullReferenceException here.
			return BLFactories.UdmEntityFactory.CreateUdmEntity(BLMappers.UdmEntityMapper.Insert(udmEntity.GetUdmEntityData()));
		}

		public void Update(IUdmEntity udmEntity)
		{
			BLMappers.UdmEntityMapper.Update(udmEntity.GetUdmEntityData());
		}

		public void Delete(IUdmEntity udmEntity)
		{
			BLMappers.UdmEntityMapper.Delete(udmEntity.GetUdmEntityData());
		}

		public bool Validate(IUdmEntity udmEntity)
		{
			return BLMappers.UdmEntityMapper.Validate(udmEntity.GetUdmEntityData());
		}

		public bool Validate(IUdmEntity udmEntity, OutputMessages output)
		{
			return BLMappers.UdmEntityMapper.Validate(udmEntity.GetUdmEntityData(), output);
		}
	}
}
