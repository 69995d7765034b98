/*
 * Forwards EntityVersion writes and checks to its mapper in BLMappers. EntityVersion.Save, Delete
 * and Validate call into this class with the object itself. Each method unwraps it with
 * GetEntityVersionData, which hands over the very data object the EntityVersion keeps rather than
 * a copy.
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
	/// Writes EntityVersion objects through the storage layer's EntityVersion mapper.
	/// </summary>
	public class EntityVersionManager : IEntityVersionManager
	{
		public void Insert(List<IEntityVersion> list)
		{
			BLMappers.EntityVersionMapper.Insert(list.Select(item => item.GetEntityVersionData()).ToList());
		}

		public IEntityVersion Insert(IEntityVersion entityVersion)
		{
			// EntityVersion.Save copies only the Id from the object returned here and then sets
			// its own mode to Unchanged. This method never changes Mode itself.
			return BLFactories.EntityVersionFactory.CreateEntityVersion(BLMappers.EntityVersionMapper.Insert(entityVersion.GetEntityVersionData()));
		}

		public void Update(IEntityVersion entityVersion)
		{
			BLMappers.EntityVersionMapper.Update(entityVersion.GetEntityVersionData());
		}

		public void Delete(IEntityVersion entityVersion)
		{
			BLMappers.EntityVersionMapper.Delete(entityVersion.GetEntityVersionData());
		}

		public void DeleteByUdmEntity(UdmEntityKey udmEntity)
		{
			// Removes by the owning entity's key alone, so the caller needs no loaded
			// EntityVersion objects for this.
			BLMappers.EntityVersionMapper.DeleteByUdmEntity(udmEntity);
		}

		public bool Validate(IEntityVersion entityVersion)
		{
			return BLMappers.EntityVersionMapper.Validate(entityVersion.GetEntityVersionData());
		}

		public bool Validate(IEntityVersion entityVersion, OutputMessages output)
		{
			return BLMappers.EntityVersionMapper.Validate(entityVersion.GetEntityVersionData(), output);
		}
	}
}
