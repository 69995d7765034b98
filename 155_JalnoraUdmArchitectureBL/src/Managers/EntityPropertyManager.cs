/*
 * Writes entity properties by converting each IEntityProperty to its data object and passing it to
 * BLMappers.EntityPropertyMapper. Only the single-object Insert turns the mapper's answer back
 * into an object through BLFactories. Bulk deletes and copies take model and entity keys instead
 * of objects and go straight to the mapper.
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
	/// Writes EntityProperty objects through the storage layer's EntityProperty mapper.
	/// </summary>
	public class EntityPropertyManager : IEntityPropertyManager
	{
		public void Insert(List<IEntityProperty> list)
		{
			// ToList converts every item before the mapper is called, so a null list throws
			// ArgumentNullException from Select, and a null item throws before anything reaches
			// the mapper.
			BLMappers.EntityPropertyMapper.Insert(list.Select(item => item.GetEntityPropertyData()).ToList());
		}

		public IEntityProperty Insert(IEntityProperty entityProperty)
		{
			// The result is a new object built from the data the mapper returns, not the one
			// passed in, and its mode is left as the factory sets it.
			return BLFactories.EntityPropertyFactory.CreateEntityProperty(BLMappers.EntityPropertyMapper.Insert(entityProperty.GetEntityPropertyData()));
		}

		public void Update(IEntityProperty entityProperty)
		{
			BLMappers.EntityPropertyMapper.Update(entityProperty.GetEntityPropertyData());
		}

		public void Delete(IEntityProperty entityProperty)
		{
			BLMappers.EntityPropertyMapper.Delete(entityProperty.GetEntityPropertyData());
		}

		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			BLMappers.EntityPropertyMapper.DeleteByUdmModel(udmModel);
		}

		public void DeleteByUdmModel_UdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			BLMappers.EntityPropertyMapper.DeleteByUdmModel_UdmEntity(udmModel, udmEntity);
		}

		public void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
		{
			BLMappers.EntityPropertyMapper.CopyByUdmModel(srcUdmModel, destUdmModel);
		}

		public void CopyByUdmModel_UdmEntity(UdmModelKey srcUdmModel, UdmEntityKey srcUdmEntity, UdmModelKey destUdmModel, UdmEntityKey destUdmEntity)
		{
			BLMappers.EntityPropertyMapper.CopyByUdmModel_UdmEntity(srcUdmModel, srcUdmEntity, destUdmModel, destUdmEntity);
		}

		public bool Validate(IEntityProperty entityProperty)
		{
			return BLMappers.EntityPropertyMapper.Validate(entityProperty.GetEntityPropertyData());
		}

		public bool Validate(IEntityProperty entityProperty, OutputMessages output)
		{
			return BLMappers.EntityPropertyMapper.Validate(entityProperty.GetEntityPropertyData(), output);
		}
	}
}
